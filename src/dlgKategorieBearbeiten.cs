using System;
using System.Windows.Forms;
using System.Drawing;
using SolviDor.Global;

namespace SolviDor {
	public partial class dlgKategorieBearbeiten : Form {
		Kategorie neueKategorie;

		bool EingabeOk {
			get {
				var Name = this.dfName.Text;
				Name = Name.Trim();
				var sc = this.cbFarbe.SelectedItem as mImageComboItem;
				if (string.IsNullOrEmpty(Name)) {
					return false;
				}

				if (sc == null) {
					return false;
				}

				if (!(sc.Tag is Color)) {
					return false;
				}

				neueKategorie.Name = Name;
				neueKategorie.Farbe = (Color) sc.Tag;

				return true;
			}
		}

		ImageList imageList1 = new ImageList();
		public dlgKategorieBearbeiten(Kategorie kategorie) {
			InitializeComponent();
			this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
			this.neueKategorie = kategorie;
			this.Icon = Icon.FromHandle(Sys.CreateBitmapColor(16, 16, kategorie.Farbe).GetHicon());

			this.dfName.Text = this.neueKategorie.Name;
			Bitmap img = Sys.CreateBitmapColor(14, 14, this.neueKategorie.Farbe);
			this.imageList1.Images.Add(img);
			this.cbFarbe.ImageList = this.imageList1;
			mImageComboItem sc = new mImageComboItem(string.Format("RGB [{0},{1},{2}]", neueKategorie.Farbe.R, neueKategorie.Farbe.G, neueKategorie.Farbe.B), new Font("Verdana", 8), Color.Black, this.imageList1.Images.Count - 1);
			sc.Tag = this.neueKategorie.Farbe;
			this.cbFarbe.Items.Add(sc);
			this.cbFarbe.SelectedIndex = this.cbFarbe.Items.Count - 1;
		}
		

		void pbFarben_Click(object sender, EventArgs e) {
			ColorDialog cd = new ColorDialog();
			cd.SolidColorOnly = true;
			if (cd.ShowDialog(this) == DialogResult.OK) {
				Bitmap img = Sys.CreateBitmapColor(14, 14, cd.Color);
				this.imageList1.Images.Add(img);
				this.cbFarbe.ImageList = this.imageList1;
				mImageComboItem sc = new mImageComboItem(string.Format("RGB [{0},{1},{2}]", cd.Color.R, cd.Color.G, cd.Color.B), new Font("Verdana", 8), Color.Black, this.imageList1.Images.Count - 1);
				sc.Tag = cd.Color;
				this.cbFarbe.Items.Add(sc);
				this.cbFarbe.SelectedIndex = this.cbFarbe.Items.Count - 1;
			}
		}

		void pbOk_Click(object sender, EventArgs e) {
			if (!this.EingabeOk) {
				MessageBox.Show(this, "Felder ausfüllen!");
				return;
			}

			this.DialogResult = DialogResult.OK;
			Model.Instanz.AddObject(neueKategorie);
		}
		
	}
}
