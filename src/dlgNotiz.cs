/*
 * A Windows Forms dialog that creates a new note or edits an existing one: category, priority,
 * title, plain text, RTF text, percent done, and optional start and due dates. The constructors
 * build the controls, apply any saved window size and fill the category and priority lists through
 * InitGui. The Load event then runs InitLoadGui, which copies the passed note's values into the
 * controls. OK or the disk button writes the controls back into a new or the existing note, passes
 * it to Model.Instanz.AddObject and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SolviDor.Global;
using System.Windows.Forms;
using SolviDor.Properties;
using System.Diagnostics;
using System.Drawing;

namespace SolviDor
{
    public class dlgNotiz : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private mImageComboBox cbKategorien;
        private TextBox dfTitel;
        private TextBox dfText;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DateTimePicker dtFaelligAm;
        private Label label5;
        private Label label4;
        private DateTimePicker dtBeginntAm;
        private Panel panel1;
        private Button pbAbbrechen;
        private Button pbOk;
        private Label label6;
        private mImageComboBox cbPrio;
        private ImageList imageList1;
        private CheckBox cbFaelligAm;
        private CheckBox cbBeginntAm;
        private ContextMenuStrip contextMenuNotiz;
        private ToolStripMenuItem mnuFensterSizeSpeichern;
        private ToolStripMenuItem mnuFensterSizeReset;
        private TabPage tabPage3;
        private RichTextBox dfRtfText;
        private ToolStrip toolStrip1;
        private ToolStripButton pbNotizloschen;
        private ToolStripButton pbSpeichernUndSchliessen;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton pbErledigt;
        private NumericUpDown nuProzentErledigt;
        private Label label7;
        private ToolStripSeparator sep121;
        private ToolStripButton pbMailTo;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton pbNeueKategorie;

        /// <summary>
        /// Null means the dialog creates a new note. The second constructor sets it only after
        /// InitGui has run, and ResetGui sets it back to null.
        /// </summary>
        private Notiz aktNotiz = null;

        /// <summary>
        /// Replaced in InitGui and passed along with cbKategorien whenever the category list is
        /// filled.
        /// </summary>
        private ImageList imageListKategorie = new ImageList();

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgNotiz));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.dfTitel = new TextBox();
            this.dfText = new TextBox();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.nuProzentErledigt = new NumericUpDown();
            this.label7 = new Label();
            this.label6 = new Label();
            this.cbPrio = new mImageComboBox();
            this.imageList1 = new ImageList(this.components);
            this.cbKategorien = new mImageComboBox();
            this.tabPage2 = new TabPage();
            this.cbFaelligAm = new CheckBox();
            this.cbBeginntAm = new CheckBox();
            this.dtFaelligAm = new DateTimePicker();
            this.label5 = new Label();
            this.label4 = new Label();
            this.dtBeginntAm = new DateTimePicker();
            this.tabPage3 = new TabPage();
            this.dfRtfText = new RichTextBox();
            this.panel1 = new Panel();
            this.pbAbbrechen = new Button();
            this.pbOk = new Button();
            this.contextMenuNotiz = new ContextMenuStrip(this.components);
            this.mnuFensterSizeSpeichern = new ToolStripMenuItem();
            this.mnuFensterSizeReset = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.pbSpeichernUndSchliessen = new ToolStripButton();
            this.pbNotizloschen = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.pbErledigt = new ToolStripButton();
            this.sep121 = new ToolStripSeparator();
            this.pbMailTo = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.pbNeueKategorie = new ToolStripButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuProzentErledigt)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.contextMenuNotiz.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = strings.Kategorie;
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new Point(6, 67);
            this.label2.Name = "label2";
            this.label2.Size = new Size(86, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = strings.Titel;
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new Point(6, 92);
            this.label3.Name = "label3";
            this.label3.Size = new Size(86, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = strings.Beschreibung;
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dfTitel
            // 
            this.dfTitel.Location = new Point(101, 63);
            this.dfTitel.Name = "dfTitel";
            this.dfTitel.Size = new Size(458, 20);
            this.dfTitel.TabIndex = 8;
            // 
            // dfText
            // 
            this.dfText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dfText.Location = new Point(101, 89);
            this.dfText.Multiline = true;
            this.dfText.Name = "dfText";
            this.dfText.ScrollBars = ScrollBars.Vertical;
            this.dfText.Size = new Size(459, 235);
            this.dfText.TabIndex = 9;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new Point(10, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(582, 364);
            this.tabControl1.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.nuProzentErledigt);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cbPrio);
            this.tabPage1.Controls.Add(this.cbKategorien);
            this.tabPage1.Controls.Add(this.dfText);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.dfTitel);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(574, 338);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = strings.Allgemein;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // nuProzentErledigt
            // 
            this.nuProzentErledigt.Location = new Point(393, 35);
            this.nuProzentErledigt.Name = "nuProzentErledigt";
            this.nuProzentErledigt.Size = new Size(166, 20);
            this.nuProzentErledigt.TabIndex = 13;
            this.nuProzentErledigt.ValueChanged += new EventHandler(this.nuProzentErledigt_ValueChanged);
            // 
            // label7
            // 
            this.label7.Location = new Point(321, 39);
            this.label7.Name = "label7";
            this.label7.Size = new Size(71, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = strings.prozentErledigt;
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Location = new Point(6, 39);
            this.label6.Name = "label6";
            this.label6.Size = new Size(86, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = strings.Priorität;
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbPrio
            // 
            this.cbPrio.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbPrio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPrio.FormattingEnabled = true;
            this.cbPrio.ImageList = this.imageList1;
            this.cbPrio.Location = new Point(101, 35);
            this.cbPrio.MinimumSize = new Size(4, 0);
            this.cbPrio.Name = "cbPrio";
            this.cbPrio.Size = new Size(219, 21);
            this.cbPrio.TabIndex = 10;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1354716747_red01.png");
            this.imageList1.Images.SetKeyName(1, "1354716761_green02.png");
            this.imageList1.Images.SetKeyName(2, "1354716833_orange03.png");
            this.imageList1.Images.SetKeyName(3, "1354716858_black04.png");
            // 
            // cbKategorien
            // 
            this.cbKategorien.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbKategorien.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbKategorien.FormattingEnabled = true;
            this.cbKategorien.ImageList = null;
            this.cbKategorien.Location = new Point(101, 6);
            this.cbKategorien.MinimumSize = new Size(4, 0);
            this.cbKategorien.Name = "cbKategorien";
            this.cbKategorien.Size = new Size(458, 21);
            this.cbKategorien.TabIndex = 7;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cbFaelligAm);
            this.tabPage2.Controls.Add(this.cbBeginntAm);
            this.tabPage2.Controls.Add(this.dtFaelligAm);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.dtBeginntAm);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(574, 338);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = strings.Datum;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cbFaelligAm
            // 
            this.cbFaelligAm.AutoSize = true;
            this.cbFaelligAm.Location = new Point(423, 64);
            this.cbFaelligAm.Name = "cbFaelligAm";
            this.cbFaelligAm.Size = new Size(96, 17);
            this.cbFaelligAm.TabIndex = 5;
            this.cbFaelligAm.Text = strings.keineFälligkeit;
            this.cbFaelligAm.UseVisualStyleBackColor = true;
            this.cbFaelligAm.CheckedChanged += new EventHandler(this.cbFaelligAm_CheckedChanged);
            // 
            // cbBeginntAm
            // 
            this.cbBeginntAm.AutoSize = true;
            this.cbBeginntAm.Location = new Point(423, 31);
            this.cbBeginntAm.Name = "cbBeginntAm";
            this.cbBeginntAm.Size = new Size(111, 17);
            this.cbBeginntAm.TabIndex = 4;
            this.cbBeginntAm.Text = strings.keinBeginndatum;
            this.cbBeginntAm.UseVisualStyleBackColor = true;
            this.cbBeginntAm.CheckedChanged += new EventHandler(this.cbBeginntAm_CheckedChanged);
            // 
            // dtFaelligAm
            // 
            this.dtFaelligAm.Location = new Point(120, 62);
            this.dtFaelligAm.Name = "dtFaelligAm";
            this.dtFaelligAm.Size = new Size(297, 20);
            this.dtFaelligAm.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(39, 66);
            this.label5.Name = "label5";
            this.label5.Size = new Size(47, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = strings.Fälligbis;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(39, 33);
            this.label4.Name = "label4";
            this.label4.Size = new Size(60, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = strings.Beginntam;
            // 
            // dtBeginntAm
            // 
            this.dtBeginntAm.Location = new Point(120, 29);
            this.dtBeginntAm.Name = "dtBeginntAm";
            this.dtBeginntAm.Size = new Size(297, 20);
            this.dtBeginntAm.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dfRtfText);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(574, 338);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "RTF";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dfRtfText
            // 
            this.dfRtfText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dfRtfText.Location = new Point(6, 6);
            this.dfRtfText.Name = "dfRtfText";
            this.dfRtfText.Size = new Size(562, 326);
            this.dfRtfText.TabIndex = 0;
            this.dfRtfText.Text = strings.String1;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.DarkGray;
            this.panel1.Location = new Point(16, 399);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(576, 1);
            this.panel1.TabIndex = 13;
            // 
            // pbAbbrechen
            // 
            this.pbAbbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pbAbbrechen.DialogResult = DialogResult.Cancel;
            this.pbAbbrechen.Location = new Point(505, 406);
            this.pbAbbrechen.Name = "pbAbbrechen";
            this.pbAbbrechen.Size = new Size(87, 24);
            this.pbAbbrechen.TabIndex = 12;
            this.pbAbbrechen.Text = strings.Abbrechen;
            this.pbAbbrechen.UseVisualStyleBackColor = true;
            // 
            // pbOk
            // 
            this.pbOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pbOk.Location = new Point(414, 406);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new Size(87, 24);
            this.pbOk.TabIndex = 11;
            this.pbOk.Text = strings.Ok;
            this.pbOk.UseVisualStyleBackColor = true;
            this.pbOk.Click += new EventHandler(this.pbOk_Click);
            // 
            // contextMenuNotiz
            // 
            this.contextMenuNotiz.Items.AddRange(new ToolStripItem[] {
                this.mnuFensterSizeSpeichern,
                this.mnuFensterSizeReset});
            this.contextMenuNotiz.Name = "contextMenuStrip1";
            this.contextMenuNotiz.Size = new Size(215, 48);
            // 
            // mnuFensterSizeSpeichern
            // 
            this.mnuFensterSizeSpeichern.Image = Resources.bullet_orange;
            this.mnuFensterSizeSpeichern.Name = "mnuFensterSizeSpeichern";
            this.mnuFensterSizeSpeichern.Size = new Size(214, 22);
            this.mnuFensterSizeSpeichern.Text = strings.Fenstergrößespeichern;
            this.mnuFensterSizeSpeichern.Click += new EventHandler(this.mnuFensterSizeSpeichern_Click);
            // 
            // mnuFensterSizeReset
            // 
            this.mnuFensterSizeReset.Image = Resources.bullet_pink;
            this.mnuFensterSizeReset.Name = "mnuFensterSizeReset";
            this.mnuFensterSizeReset.Size = new Size(214, 22);
            this.mnuFensterSizeReset.Text = strings.Fenstergrößezurücksetzen;
            this.mnuFensterSizeReset.Click += new EventHandler(this.mnuFensterSizeReset_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.pbSpeichernUndSchliessen,
                this.pbNotizloschen,
                this.toolStripSeparator1,
                this.pbErledigt,
                this.sep121,
                this.pbMailTo,
                this.toolStripSeparator2,
                this.pbNeueKategorie});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(604, 25);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // pbSpeichernUndSchliessen
            // 
            this.pbSpeichernUndSchliessen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.pbSpeichernUndSchliessen.Image = Resources.disk;
            this.pbSpeichernUndSchliessen.ImageTransparentColor = Color.Magenta;
            this.pbSpeichernUndSchliessen.Name = "pbSpeichernUndSchliessen";
            this.pbSpeichernUndSchliessen.Size = new Size(23, 22);
            this.pbSpeichernUndSchliessen.Text = strings.Speichernundschliessen;
            this.pbSpeichernUndSchliessen.Click += new EventHandler(this.pbSpeichernUndSchliessen_Click);
            // 
            // pbNotizloschen
            // 
            this.pbNotizloschen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.pbNotizloschen.Image = Resources.note_delete;
            this.pbNotizloschen.ImageTransparentColor = Color.Magenta;
            this.pbNotizloschen.Name = "pbNotizloschen";
            this.pbNotizloschen.Size = new Size(23, 22);
            this.pbNotizloschen.Text = strings.Notizlöschen;
            this.pbNotizloschen.Click += new EventHandler(this.pbNotizloschen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // pbErledigt
            // 
            this.pbErledigt.CheckOnClick = true;
            this.pbErledigt.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.pbErledigt.Image = Resources.tick;
            this.pbErledigt.ImageTransparentColor = Color.Magenta;
            this.pbErledigt.Name = "pbErledigt";
            this.pbErledigt.Size = new Size(23, 22);
            this.pbErledigt.Text = strings.AlsErledigtmarkieren;
            this.pbErledigt.Click += new EventHandler(this.pbErledigt_Click);
            // 
            // sep121
            // 
            this.sep121.Name = "sep121";
            this.sep121.Size = new Size(6, 25);
            // 
            // pbMailTo
            // 
            this.pbMailTo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.pbMailTo.Image = Resources.email;
            this.pbMailTo.ImageTransparentColor = Color.Magenta;
            this.pbMailTo.Name = "pbMailTo";
            this.pbMailTo.Size = new Size(23, 22);
            this.pbMailTo.Text = strings.Sendenan;
            this.pbMailTo.Click += new EventHandler(this.pbMailTo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // pbNeueKategorie
            // 
            this.pbNeueKategorie.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.pbNeueKategorie.Image = Resources.folder_add;
            this.pbNeueKategorie.ImageTransparentColor = Color.Magenta;
            this.pbNeueKategorie.Name = "pbNeueKategorie";
            this.pbNeueKategorie.Size = new Size(23, 22);
            this.pbNeueKategorie.Text = strings.NeueKategorieanlegen;
            this.pbNeueKategorie.Click += new EventHandler(this.pbNeueKategorie_Click);
            // 
            // dlgNotiz
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(604, 442);
            this.ContextMenuStrip = this.contextMenuNotiz;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pbAbbrechen);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "dlgNotiz";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = strings.Notiz;
            this.Load += new EventHandler(this.dlgNotiz_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuProzentErledigt)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.contextMenuNotiz.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public dlgNotiz()
        {
            InitializeComponent();
            Settings sett = new Settings();
            // A width or height of zero counts as no saved size, so the designer size stays.
            if (sett.NotizSize.Width != 0 && sett.NotizSize.Height != 0)
            {
                this.Size = sett.NotizSize;
            }

            InitGui();
        }

        /// <summary>
        /// Chaining to the parameterless constructor resets every control first. The note's values
        /// are copied in later, at Load, not here.
        /// </summary>
        public dlgNotiz(Notiz notiz)
            : this()
        {
            aktNotiz = notiz;
        }

        private void InitGui()
        {
            // A ticked box means "no date". Going from the default unticked state to ticked fires
            // the CheckedChanged handlers, which disable both pickers for a new note.
            cbFaelligAm.Checked = true;
            cbBeginntAm.Checked = true;
            this.imageListKategorie = new ImageList();
            // Clearing first keeps a rerun through ResetGui from adding the three priorities
            // twice.
            cbPrio.Items.Clear();
            dfTitel.Clear();
            dfText.Clear();
            dfRtfText.Clear();
            nuProzentErledigt.Value = 0;

            dtFaelligAm.Value = DateTime.Now;
            dtBeginntAm.Value = DateTime.Now;

            Sys.ComboBoxMitKategorienBefuellen(cbKategorien, imageListKategorie);

            cbPrio.ImageList = Sys.GetImageListPrio();
            // The items get image indexes 0, 1 and 2, and the list position plus one is stored as
            // Prio, so Hoch is 1, Normal is 2 and Niedrig is 3.
            mImageComboItem item = new mImageComboItem(strings.Hoch, new Font("Verdana", 8), Color.Black, 0);
            this.cbPrio.Items.Add(item);
            item = new mImageComboItem(strings.Normal, new Font("Verdana", 8), Color.Black, 1);
            this.cbPrio.Items.Add(item);
            item = new mImageComboItem(strings.Niedrig, new Font("Verdana", 8), Color.Black, 2);
            this.cbPrio.Items.Add(item);
        }

        private void dlgNotiz_Load(object sender, EventArgs e)
        {
            InitLoadGui();
        }

        private void InitLoadGui()
        {
            if (aktNotiz == null)
            {
                pbErledigt.Enabled = false;
                pbNotizloschen.Enabled = false;
            }

            // A new note defaults to the last priority entry, index 2. For an existing note, its
            // Prio overwrites it below.
            cbPrio.SelectedIndex = cbPrio.Items.Count - 1;

            if (aktNotiz != null)
            {
                dfText.Text = aktNotiz.Text;
                dfTitel.Text = aktNotiz.Titel;
                dfRtfText.Rtf = aktNotiz.Rtf_text;

                // FindString matches the first item that begins with the category name. If no item
                // matches, it returns -1, which leaves no category selected.
                cbKategorien.SelectedIndex = cbKategorien.FindString(aktNotiz.Kategorie.Name);

                // A null date ticks its box, and only a present date is copied into its picker.
                cbBeginntAm.Checked = !aktNotiz.BeginntAm.HasValue;
                cbFaelligAm.Checked = !aktNotiz.FaelligAm.HasValue;

                if (!cbBeginntAm.Checked)
                {
                    dtBeginntAm.Value = aktNotiz.BeginntAm.Value;
                }
                if (!cbFaelligAm.Checked)
                {
                    dtFaelligAm.Value = aktNotiz.FaelligAm.Value;
                }
                pbErledigt.Checked = aktNotiz.Erledigt;
                // The value must lie in 0 to 100, the default range of the control, since the
                // designer sets no other limits.
                nuProzentErledigt.Value = aktNotiz.ErledigtProzent;
                // Prio 1 to 3 maps to index 0 to 2; for example, Prio 2 selects Normal.
                cbPrio.SelectedIndex = aktNotiz.Prio - 1;

            }
        }

        private void pbOk_Click(object sender, EventArgs e)
        {
            SpeichernUndSchliessen();
        }

        private void SpeichernUndSchliessen()
        {
            // A new note gets Id 0, Zeit 0 and the current time as AnlageDatum. An existing note
            // is updated in place, and its AnlageDatum is also reset to now. Both paths end in
            // AddObject.
            if (aktNotiz == null)
            {
                Notiz notiz = new Notiz();
                notiz.Id = 0;
                // The category object is the Tag of the selected combo item.
                notiz.Kategorie = (Kategorie)((mImageComboItem)cbKategorien.SelectedItem).Tag;
                notiz.Text = dfText.Text;
                notiz.Titel = dfTitel.Text;
                notiz.Prio = this.cbPrio.SelectedIndex + 1;
                notiz.AnlageDatum = DateTime.Now;

                // A ticked "no date" box stores null, whatever the picker shows.
                notiz.BeginntAm = (!cbBeginntAm.Checked) ? dtBeginntAm.Value : (DateTime?)null;
                notiz.FaelligAm = (!cbFaelligAm.Checked) ? dtFaelligAm.Value : (DateTime?)null;

                notiz.Erledigt = pbErledigt.Checked;
                notiz.Zeit = 0;
                // The control shows no decimal places, so its 0 to 100 value converts unchanged.
                notiz.ErledigtProzent = Convert.ToInt16(nuProzentErledigt.Value);
                notiz.Rtf_text = dfRtfText.Rtf;
                Model.Instanz.AddObject(notiz);
            }
            else
            {
                aktNotiz.Kategorie = (Kategorie)((mImageComboItem)cbKategorien.SelectedItem).Tag;
                aktNotiz.Text = dfText.Text;
                aktNotiz.Titel = dfTitel.Text;
                aktNotiz.Prio = cbPrio.SelectedIndex + 1;
                aktNotiz.Rtf_text = dfRtfText.Rtf;
                aktNotiz.AnlageDatum = DateTime.Now;
                aktNotiz.ErledigtProzent = Convert.ToInt16(nuProzentErledigt.Value);

                aktNotiz.Erledigt = pbErledigt.Checked;

                aktNotiz.BeginntAm = (!cbBeginntAm.Checked) ? dtBeginntAm.Value : (DateTime?)null;
                aktNotiz.FaelligAm = (!cbFaelligAm.Checked) ? dtFaelligAm.Value : (DateTime?)null;

                Model.Instanz.AddObject(aktNotiz);
            }

            Close();
        }

        private void cbFaelligAm_CheckedChanged(object sender, EventArgs e)
        {
            dtFaelligAm.Enabled = !cbFaelligAm.Checked;
        }

        private void cbBeginntAm_CheckedChanged(object sender, EventArgs e)
        {
            dtBeginntAm.Enabled = !cbBeginntAm.Checked;
        }

        private void mnuFensterSizeSpeichern_Click(object sender, EventArgs e)
        {
            // Stores the current outer window size, which the constructor applies the next time
            // the dialog opens.
            Settings sett = new Settings();

            sett.NotizSize = this.Size;
            sett.Save();
        }

        private void mnuFensterSizeReset_Click(object sender, EventArgs e)
        {
            Settings sett = new Settings();
            // Writes a fixed size to the settings without resizing the open window. It takes
            // effect the next time the dialog is constructed.
            sett.NotizSize = new Size(621, 414);
            sett.Save();
        }

        private void pbMailTo_Click(object sender, EventArgs e)
        {
            // Runs only when there is a title or a text. The recipient part stays empty.
            // EscapeDataString percent-encodes the values, so a space becomes %20 and an & becomes
            // %26, which keeps the body from splitting the query.
            if (!string.IsNullOrEmpty(dfText.Text) || !string.IsNullOrEmpty(dfTitel.Text))
            {
                StringBuilder link = new StringBuilder();

                string empfaenger = "";
                link.Append(string.Format("mailto:{0}?subject={1}&body={2}", empfaenger, Uri.EscapeDataString(dfTitel.Text), Uri.EscapeDataString(dfText.Text)));
                // Process.Start passes the mailto URI to the shell's handler for that scheme.
                Process.Start(link.ToString());

            }
        }

        private void nuProzentErledigt_ValueChanged(object sender, EventArgs e)
        {
            // Only raises the done flag. Lowering the value below 100 later leaves the button
            // checked.
            if (Properties.Settings.Default.AutomatischErledigt && nuProzentErledigt.Value == 100)
            {
                pbErledigt.Checked = true;
            }
        }

        private void pbNeueKategorie_Click(object sender, EventArgs e)
        {
            Kategorie kategorie = new Kategorie();

            dlgKategorie kForm = new dlgKategorie(kategorie);

            // With its close box unticked the dialog stores each category and ends with Cancel, so
            // the list, buttons and groups are refilled either way.
            kForm.ShowDialog(this);
            kForm.Dispose();
            Sys.ComboBoxMitKategorienBefuellen(cbKategorien, imageListKategorie);
            // The main window gets the new category's button and group; it reloads its list
            // when this dialog closes.
            frmMain haupt = Owner as frmMain;
            if (haupt != null)
            {
                haupt.InitializeCategory();
                haupt.InitializeGroups();
            }
            
        }

        private void pbErledigt_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes only a note that already exists. A new note is closed without being saved.
        /// </summary>
        private void pbNotizloschen_Click(object sender, EventArgs e)
        {
            if (aktNotiz != null)
            {

                Model.Instanz.DeleteObject(aktNotiz);
            }

            Close();
        }

        private void ResetGui()
        {
            // Clearing the reference before both init steps turns the dialog into a blank new-note
            // form, with the done and delete buttons disabled.
            aktNotiz = null;
            InitGui();
            InitLoadGui();
        }

        private void pbSpeichernUndSchliessen_Click(object sender, EventArgs e)
        {
            // Same save path as the OK button.
            SpeichernUndSchliessen();
        }
    }
}
