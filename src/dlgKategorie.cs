/*
 * Modal dialog that fills a Kategorie handed in by the caller. The user types a name and picks
 * colours through a ColorDialog, and each pick is appended to the colour combo as a swatch item
 * and selected. OK validates through EingabeOk, which copies the name and colour into the
 * Kategorie, and then registers it with Model.Instanz. The checkbox decides whether the dialog
 * then closes with DialogResult.OK or clears its inputs for another entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolviDor.Global;
using SolviDor.Properties;

namespace SolviDor {
    public class dlgKategorie : Form {
        private readonly ImageList imageList1 = new ImageList();
        private IContainer components;
        private Label lblName;
        private Label lblFarbe;
        private TextBox dfName;
        private Button pbOk;
        private Button pbAbbrechen;
        private Button pbFarben;
        private mImageComboBox cbFarbe;
        private Panel panel1;
        private CheckBox cbSchliessen;
        private Button pbHelp;
        private ToolTip tooltipHelp;
        /// <summary>
        /// The caller's object, written only once every check in EingabeOk passes.
        /// </summary>
        private Kategorie neueKategorie;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgKategorie));
            this.lblName = new System.Windows.Forms.Label();
            this.lblFarbe = new System.Windows.Forms.Label();
            this.dfName = new System.Windows.Forms.TextBox();
            this.pbOk = new System.Windows.Forms.Button();
            this.pbAbbrechen = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbSchliessen = new System.Windows.Forms.CheckBox();
            this.pbHelp = new System.Windows.Forms.Button();
            this.pbFarben = new System.Windows.Forms.Button();
            this.tooltipHelp = new System.Windows.Forms.ToolTip(this.components);
            this.cbFarbe = new SolviDor.mImageComboBox();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = global::SolviDor.Properties.strings.Name;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFarbe
            // 
            this.lblFarbe.AutoSize = true;
            this.lblFarbe.Location = new System.Drawing.Point(16, 42);
            this.lblFarbe.Name = "lblFarbe";
            this.lblFarbe.Size = new System.Drawing.Size(34, 13);
            this.lblFarbe.TabIndex = 2;
            this.lblFarbe.Text = global::SolviDor.Properties.strings.Farbe;
            // 
            // dfName
            // 
            this.dfName.Location = new System.Drawing.Point(60, 12);
            this.dfName.Name = "dfName";
            this.dfName.Size = new System.Drawing.Size(302, 20);
            this.dfName.TabIndex = 1;
            // 
            // pbOk
            // 
            this.pbOk.Location = new System.Drawing.Point(184, 113);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(87, 24);
            this.pbOk.TabIndex = 8;
            this.pbOk.Text = global::SolviDor.Properties.strings.Ok;
            this.pbOk.UseVisualStyleBackColor = true;
            this.pbOk.Click += new System.EventHandler(this.pbOk_Click);
            // 
            // pbAbbrechen
            // 
            this.pbAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pbAbbrechen.Location = new System.Drawing.Point(275, 113);
            this.pbAbbrechen.Name = "pbAbbrechen";
            this.pbAbbrechen.Size = new System.Drawing.Size(87, 24);
            this.pbAbbrechen.TabIndex = 9;
            this.pbAbbrechen.Text = global::SolviDor.Properties.strings.Abbrechen;
            this.pbAbbrechen.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(12, 100);
            this.panel1.MaximumSize = new System.Drawing.Size(700, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 1);
            this.panel1.TabIndex = 7;
            // 
            // cbSchliessen
            // 
            this.cbSchliessen.AutoSize = true;
            this.cbSchliessen.Checked = true;
            this.cbSchliessen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSchliessen.Location = new System.Drawing.Point(60, 71);
            this.cbSchliessen.Name = "cbSchliessen";
            this.cbSchliessen.Size = new System.Drawing.Size(218, 17);
            this.cbSchliessen.TabIndex = 5;
            this.cbSchliessen.Text = global::SolviDor.Properties.strings.NachdemHinzufügenFensterschließen;
            this.cbSchliessen.UseVisualStyleBackColor = true;
            // 
            // pbHelp
            // 
            this.pbHelp.Image = global::SolviDor.Properties.Resources._1354634659_question_button;
            this.pbHelp.Location = new System.Drawing.Point(341, 65);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(21, 21);
            this.pbHelp.TabIndex = 6;
            this.pbHelp.UseVisualStyleBackColor = true;
            this.pbHelp.Click += new System.EventHandler(this.pbHelp_Click);
            // 
            // pbFarben
            // 
            this.pbFarben.Image = global::SolviDor.Properties.Resources._1354630149_color;
            this.pbFarben.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pbFarben.Location = new System.Drawing.Point(261, 36);
            this.pbFarben.Name = "pbFarben";
            this.pbFarben.Size = new System.Drawing.Size(101, 24);
            this.pbFarben.TabIndex = 4;
            this.pbFarben.Text = global::SolviDor.Properties.strings.Farben;
            this.pbFarben.UseVisualStyleBackColor = true;
            this.pbFarben.Click += new System.EventHandler(this.pbFarben_Click);
            // 
            // tooltipHelp
            // 
            this.tooltipHelp.AutomaticDelay = 0;
            this.tooltipHelp.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // cbFarbe
            // 
            this.cbFarbe.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbFarbe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFarbe.FormattingEnabled = true;
            this.cbFarbe.ImageList = null;
            this.cbFarbe.Location = new System.Drawing.Point(60, 38);
            this.cbFarbe.MinimumSize = new System.Drawing.Size(4, 0);
            this.cbFarbe.Name = "cbFarbe";
            this.cbFarbe.Size = new System.Drawing.Size(195, 21);
            this.cbFarbe.TabIndex = 3;
            // 
            // dlgKategorie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 149);
            this.Controls.Add(this.pbHelp);
            this.Controls.Add(this.cbSchliessen);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbFarbe);
            this.Controls.Add(this.pbFarben);
            this.Controls.Add(this.pbAbbrechen);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.dfName);
            this.Controls.Add(this.lblFarbe);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgKategorie";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::SolviDor.Properties.strings.NeueKategorieerstellen;
            this.Load += new System.EventHandler(this.dlgKategorie_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Checks the trimmed name, then that an item is selected, then that its Tag holds a Color.
        /// At the first failure it warns using the matching label text and returns false, so the
        /// Kategorie is untouched unless all three checks pass.
        /// </summary>
        private bool EingabeOk()
        {
            string name = dfName.Text;
            name = name.Trim();

            mImageComboItem itm = cbFarbe.SelectedItem as mImageComboItem;

            if (String.IsNullOrEmpty(name))
            {
                Sys.Warnung(string.Format(strings.Meldung_feldNameUngultig, lblName.Text), Text);
                return false;
            }

            if (itm == null)
            {
                Sys.Warnung(string.Format(strings.Meldung_feldFarbeUngultig,lblFarbe.Text),Text);
                return false;
            }

            if (!(itm.Tag is Color))
            {
                Sys.Warnung(string.Format(strings.Meldung_Fehler12,lblFarbe.Text),Text);
                return false;
            }

            //daten übernehmen
            neueKategorie.Name = name;
            neueKategorie.Farbe = (Color)itm.Tag;

            return true;
        }



        public dlgKategorie(Kategorie kategorie)
        {
            InitializeComponent();
            // Has to come after InitializeComponent, because components is created there.
            imageList1.ColorDepth=ColorDepth.Depth32Bit;
            // Disposed with the dialog's other components.
            components.Add(imageList1);

            neueKategorie = kategorie;
        }

        /// <summary>
        /// Each accepted colour adds a new 14x14 swatch to imageList1, and the new item points at
        /// index Count - 1, so the third pick uses image 2. The new item is selected, and the
        /// colour dialog is disposed whatever the result.
        /// </summary>
        private void pbFarben_Click(object sender, EventArgs e)
        {
            ColorDialog colDlg = new ColorDialog { SolidColorOnly = true };
            if (colDlg.ShowDialog(this) == DialogResult.OK)
            {
                Bitmap bmp = Sys.CreateBitmapColor(14,14,colDlg.Color);
                imageList1.Images.Add(bmp);
                cbFarbe.ImageList = imageList1; 

                mImageComboItem item = new mImageComboItem(String.Format("RGB [{0},{1},{2}]",colDlg.Color.R, colDlg.Color.G, colDlg.Color.B), new Font("Verdana", 8), Color.Black ,imageList1.Images.Count - 1) {Tag=colDlg.Color};

                cbFarbe.Items.Add(item);
                cbFarbe.SelectedIndex= cbFarbe.Items.Count-1;
            }
            colDlg.Dispose();
        }

        private void pbOk_Click(object sender, EventArgs e)
        {
            if (!EingabeOk())
            {
                return;
            }

            // Setting DialogResult closes the dialog only after this handler returns, so AddObject
            // below runs in both branches. When the dialog stays open only the inputs are cleared;
            // imageList1 keeps the earlier swatches, so later picks get higher indexes.
            if (cbSchliessen.Checked)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                dfName.Clear();
                cbFarbe.Items.Clear();
            }


            Model.Instanz.AddObject(neueKategorie);
        }

        /// <summary>
        /// The same help text serves as the hover tooltip and, through pbHelp_Click, is shown on
        /// click.
        /// </summary>
        private void dlgKategorie_Load(object sender, EventArgs e)
        {
            tooltipHelp.ToolTipTitle = Text;
            tooltipHelp.SetToolTip(pbHelp,strings.Text_HilfeKat);
        }

        private void pbHelp_Click(object sender, EventArgs e)
        {
            tooltipHelp.Show(strings.Text_HilfeKat,pbHelp);
        }
    }
}
