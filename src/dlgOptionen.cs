/*
 * Shows the stored options in a fixed-size dialog. The constructor copies each value from
 * Settings.Default into a control, and the font button edits a private copy through a FontDialog.
 * OK reloads the settings, overwrites the seven edited values, saves and then closes. Cancel only
 * closes through DialogResult.Cancel, so nothing is written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolviDor.Properties;

namespace SolviDor {
    /// <summary>
    /// Bearbeitet die Einstellungen, die das Programm liest. OK speichert sie in Settings.Default,
    /// Abbrechen ändert nichts. Sprache und Darstellung gelten ab dem nächsten Start.
    /// </summary>
    public class dlgOptionen : Form {
        private Label lblSprache;
        private Label lblMenuGui;
        private Label lblToolbarGui;
        private Label lblKategorieGui;
        private Label lblSchriftart;
        private ComboBox cbSprache;
        private ComboBox cbMenuGui;
        private ComboBox cbToolbarGui;
        private ComboBox cbKategorieGui;
        private Button pbSchriftart;
        private CheckBox cbHervorheben;
        private CheckBox cbAutomatischErledigt;
        private Panel panel1;
        private Button pbOk;
        private Button pbAbbrechen;

        /// <summary>
        /// Die im FontDialog gewählte Schrift; erst OK übernimmt sie.
        /// </summary>
        private Font schriftart;

        /// <summary>
        /// Lays out the five label and field pairs in a loop, 28 pixels per row: for row i=4
        /// (font), the label lands at y=16+112=128 and the button at y=124. Tab indexes run 0 to 4
        /// for these rows and 5 to 8 for the controls below.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSprache = new Label();
            this.lblMenuGui = new Label();
            this.lblToolbarGui = new Label();
            this.lblKategorieGui = new Label();
            this.lblSchriftart = new Label();
            this.cbSprache = new ComboBox();
            this.cbMenuGui = new ComboBox();
            this.cbToolbarGui = new ComboBox();
            this.cbKategorieGui = new ComboBox();
            this.pbSchriftart = new Button();
            this.cbHervorheben = new CheckBox();
            this.cbAutomatischErledigt = new CheckBox();
            this.panel1 = new Panel();
            this.pbOk = new Button();
            this.pbAbbrechen = new Button();
            this.SuspendLayout();

            Label[] labels = { lblSprache, lblMenuGui, lblToolbarGui, lblKategorieGui, lblSchriftart };
            string[] texte = { strings.Sprache, strings.Menueleiste, strings.Werkzeugleiste, strings.Kategorieleiste, strings.Schriftart };
            Control[] felder = { cbSprache, cbMenuGui, cbToolbarGui, cbKategorieGui, pbSchriftart };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(15, 16 + i * 28);
                labels[i].Text = texte[i];
                felder[i].Location = new Point(160, 12 + i * 28);
                felder[i].Size = new Size(200, 21);
                felder[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(felder[i]);
            }
            // 
            // cbSprache
            // 
            this.cbSprache.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSprache.Name = "cbSprache";
            this.cbSprache.Items.AddRange(new object[] { "Deutsch", "English", "Turkce" });
            // 
            // cbMenuGui, cbToolbarGui, cbKategorieGui: leer wählt den ManagerRenderMode
            // 
            foreach (ComboBox cb in new ComboBox[] { cbMenuGui, cbToolbarGui, cbKategorieGui })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.AddRange(new object[] { "", "System", "Professional" });
            }
            this.cbMenuGui.Name = "cbMenuGui";
            this.cbToolbarGui.Name = "cbToolbarGui";
            this.cbKategorieGui.Name = "cbKategorieGui";
            // 
            // pbSchriftart
            // 
            this.pbSchriftart.Name = "pbSchriftart";
            this.pbSchriftart.Size = new Size(200, 24);
            this.pbSchriftart.UseVisualStyleBackColor = true;
            this.pbSchriftart.Click += new EventHandler(this.pbSchriftart_Click);
            // 
            // cbHervorheben
            // 
            this.cbHervorheben.AutoSize = true;
            this.cbHervorheben.Location = new Point(18, 158);
            this.cbHervorheben.Name = "cbHervorheben";
            this.cbHervorheben.TabIndex = 5;
            this.cbHervorheben.Text = strings.NotizenFarbigHervorheben;
            this.cbHervorheben.UseVisualStyleBackColor = true;
            // 
            // cbAutomatischErledigt
            // 
            this.cbAutomatischErledigt.AutoSize = true;
            this.cbAutomatischErledigt.Location = new Point(18, 182);
            this.cbAutomatischErledigt.Name = "cbAutomatischErledigt";
            this.cbAutomatischErledigt.TabIndex = 6;
            this.cbAutomatischErledigt.Text = strings.AutomatischErledigt;
            this.cbAutomatischErledigt.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.DarkGray;
            this.panel1.Location = new Point(12, 212);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(348, 1);
            // 
            // pbOk
            // 
            this.pbOk.Location = new Point(182, 222);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new Size(87, 24);
            this.pbOk.TabIndex = 7;
            this.pbOk.Text = strings.Ok;
            this.pbOk.UseVisualStyleBackColor = true;
            this.pbOk.Click += new EventHandler(this.pbOk_Click);
            // 
            // pbAbbrechen
            // 
            this.pbAbbrechen.DialogResult = DialogResult.Cancel;
            this.pbAbbrechen.Location = new Point(273, 222);
            this.pbAbbrechen.Name = "pbAbbrechen";
            this.pbAbbrechen.Size = new Size(87, 24);
            this.pbAbbrechen.TabIndex = 8;
            this.pbAbbrechen.Text = strings.Abbrechen;
            this.pbAbbrechen.UseVisualStyleBackColor = true;
            // 
            // dlgOptionen
            // 
            this.AcceptButton = this.pbOk;
            this.CancelButton = this.pbAbbrechen;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(374, 258);
            this.Controls.Add(this.cbHervorheben);
            this.Controls.Add(this.cbAutomatischErledigt);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.pbAbbrechen);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgOptionen";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = strings.Optionen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public dlgOptionen()
        {
            InitializeComponent();

            Settings sett = Settings.Default;
            // SelectedItem is matched against the fixed items, so a stored "" selects the blank
            // entry of the three display boxes.
            cbSprache.SelectedItem = sett.Sprache;
            cbMenuGui.SelectedItem = sett.MenuGui;
            cbToolbarGui.SelectedItem = sett.ToolbarGui;
            cbKategorieGui.SelectedItem = sett.KategorieGui;
            schriftart = sett.NotizSchriftart;
            cbHervorheben.Checked = sett.NotizHervorheben;
            cbAutomatischErledigt.Checked = sett.AutomatischErledigt;
            SchriftartAnzeigen();
        }

        private void SchriftartAnzeigen()
        {
            // Shows the name and point size, for instance "Verdana, 12", or "..." while no font is
            // chosen.
            pbSchriftart.Text = schriftart == null ? "..." : string.Format("{0}, {1}", schriftart.Name, schriftart.SizeInPoints);
        }

        private void pbSchriftart_Click(object sender, EventArgs e)
        {
            using (FontDialog fd = new FontDialog())
            {
                if (schriftart != null)
                {
                    fd.Font = schriftart;
                }
                if (fd.ShowDialog(this) == DialogResult.OK)
                {
                    schriftart = fd.Font;
                    SchriftartAnzeigen();
                }
            }
        }

        private void pbOk_Click(object sender, EventArgs e)
        {
            Settings sett = Settings.Default;
            // Was andere Dialoge inzwischen gespeichert haben (z. B. NotizSize), nicht überschreiben
            sett.Reload();
            sett.Sprache = cbSprache.SelectedItem as string;
            sett.MenuGui = cbMenuGui.SelectedItem as string;
            sett.ToolbarGui = cbToolbarGui.SelectedItem as string;
            sett.KategorieGui = cbKategorieGui.SelectedItem as string;
            sett.NotizSchriftart = schriftart;
            sett.NotizHervorheben = cbHervorheben.Checked;
            sett.AutomatischErledigt = cbAutomatischErledigt.Checked;
            sett.Save();

            // pbOk has no DialogResult of its own, so the modal dialog closes only here, after
            // Save has run.
            DialogResult = DialogResult.OK;
        }
    }
}
