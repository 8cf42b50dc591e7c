/*
 * Lets the user edit a category's name and color. The constructor fills the name box and puts a
 * single item for the category's current color into the combo box. The color button adds one more
 * item for each color the user picks and selects it. On OK, EingabeOk checks the input and, only
 * if it is valid, copies the trimmed name and the selected color into the category before the
 * category is passed to Model.Instanz.AddObject.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SolviDor.Global;

namespace SolviDor {
	public partial class dlgKategorieBearbeiten : Form {
		Kategorie aktKategorie;

		/// <summary>
		/// The getter has a side effect: it returns false on a blank name, no selection or a
		/// non-Color Tag, and only when all checks pass does it write to aktKategorie, so "  Work "
		/// is stored as "Work".
		/// </summary>
		bool EingabeOk {
			get {
				var name = this.dfName.Text;
				name = name.Trim();
				var item = this.cbFarbe.SelectedItem as mImageComboItem;
				if (string.IsNullOrEmpty(name)) {
					return false;
				}

				if (item == null) {
					return false;
				}

				if (!(item.Tag is Color)) {
					return false;
				}

				aktKategorie.Name = name;
				aktKategorie.Farbe = (Color) item.Tag;

				return true;
			}
		}

		/// <summary>
		/// Holds one 14x14 swatch per combo item, and each item refers to its swatch by index,
		/// which is Images.Count - 1 right after the swatch is added.
		/// </summary>
		ImageList imageList1 = new ImageList();
		public dlgKategorieBearbeiten(Kategorie kategorie) {
			InitializeComponent();
			this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
			this.aktKategorie = kategorie;
			// The window icon is a 16x16 swatch of the category's color as it was when the dialog
			// opened.
			this.Icon = Icon.FromHandle(Sys.CreateBitmapColor(16, 16, kategorie.Farbe).GetHicon());

			this.dfName.Text = this.aktKategorie.Name;
			Bitmap img = Sys.CreateBitmapColor(14, 14, this.aktKategorie.Farbe);
			this.imageList1.Images.Add(img);
			this.cbFarbe.ImageList = this.imageList1;
			// Color (255,0,0) is shown as "RGB [255,0,0]", and the Color itself goes into Tag
			// because EingabeOk reads it from there.
			mImageComboItem item = new mImageComboItem(string.Format("RGB [{0},{1},{2}]", aktKategorie.Farbe.R, aktKategorie.Farbe.G, aktKategorie.Farbe.B), new Font("Verdana", 8), Color.Black, this.imageList1.Images.Count - 1);
			item.Tag = this.aktKategorie.Farbe;
			this.cbFarbe.Items.Add(item);
			this.cbFarbe.SelectedIndex = this.cbFarbe.Items.Count - 1;
		}
		

		/// <summary>
		/// Cancelling the color dialog changes nothing, and colors picked earlier stay in the list
		/// as choices.
		/// </summary>
		void pbFarben_Click(object sender, EventArgs e) {
			ColorDialog cd = new ColorDialog();
			cd.SolidColorOnly = true;
			if (cd.ShowDialog(this) == DialogResult.OK) {
				Bitmap img = Sys.CreateBitmapColor(14, 14, cd.Color);
				this.imageList1.Images.Add(img);
				this.cbFarbe.ImageList = this.imageList1;
				mImageComboItem item = new mImageComboItem(string.Format("RGB [{0},{1},{2}]", cd.Color.R, cd.Color.G, cd.Color.B), new Font("Verdana", 8), Color.Black, this.imageList1.Images.Count - 1);
				item.Tag = cd.Color;
				this.cbFarbe.Items.Add(item);
				this.cbFarbe.SelectedIndex = this.cbFarbe.Items.Count - 1;
			}
		}

		/// <summary>
		/// Invalid input keeps the dialog open, while valid input sets DialogResult, which closes a
		/// modal dialog.
		/// </summary>
		void pbOk_Click(object sender, EventArgs e) {
			if (!this.EingabeOk) {
				MessageBox.Show(this, "Felder ausfüllen!");
				return;
			}

			this.DialogResult = DialogResult.OK;
			Model.Instanz.AddObject(aktKategorie);
		}
		
	}
}
