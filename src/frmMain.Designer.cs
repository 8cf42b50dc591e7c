namespace SolviDor {
	partial class frmMain
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mnuDatei = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNeu = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNeuKategorie = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNeuNotiz = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLaden = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSuchen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDrucken = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuTraybar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuBeenden = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKategorieBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKategorieLoeschen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAnsicht = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAufklappen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuZuklappen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuErledigteNichtAnz = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtras = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSync = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuOptionen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuUpdates = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.pbKategorieNeu = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.pbNotizNeu = new System.Windows.Forms.ToolStripButton();
			this.pbNotizEdit = new System.Windows.Forms.ToolStripButton();
			this.pbNotizDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.pbErledigt = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.pbGruppieren = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.pbGruppenExpand = new System.Windows.Forms.ToolStripButton();
			this.pbGruppenMin = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.dfSchnellsuche = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.pbStartTime = new System.Windows.Forms.ToolStripButton();
			this.pbStopTime = new System.Windows.Forms.ToolStripButton();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblVersion = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.cmItem = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuNotizBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNotizLoeschen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuErledigtm = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuTimerStart = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTimerStopp = new System.Windows.Forms.ToolStripMenuItem();
			this.listView1 = new SolviDor.mListView();
			this.colErledigt = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.colTitel = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.colPrio = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.colDatum = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.colBeginntAm = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.colFaellig = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.colZeit = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.colText = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.colProzent = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.cmItem.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDatei,
            this.mnuBearbeiten,
            this.mnuAnsicht,
            this.mnuExtras,
            this.toolStripMenuItem1});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1100, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mnuDatei
			// 
			this.mnuDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNeu,
            this.mnuLaden,
            this.mnuSuchen,
            this.mnuDrucken,
            this.toolStripSeparator8,
            this.mnuTraybar,
            this.mnuBeenden});
			this.mnuDatei.Name = "mnuDatei";
			this.mnuDatei.Size = new System.Drawing.Size(46, 20);
			this.mnuDatei.Text = SolviDor.Properties.strings.Datei;
			// 
			// mnuNeu
			// 
			this.mnuNeu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNeuKategorie,
            this.mnuNeuNotiz});
			this.mnuNeu.Image = global::SolviDor.Properties.Resources.page;
			this.mnuNeu.Name = "mnuNeu";
			this.mnuNeu.Size = new System.Drawing.Size(191, 22);
			this.mnuNeu.Text = SolviDor.Properties.strings.Neu;
			// 
			// mnuNeuKategorie
			// 
			this.mnuNeuKategorie.Image = global::SolviDor.Properties.Resources.folder_add;
			this.mnuNeuKategorie.Name = "mnuNeuKategorie";
			this.mnuNeuKategorie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Alt)));
			this.mnuNeuKategorie.Size = new System.Drawing.Size(161, 22);
			this.mnuNeuKategorie.Text = SolviDor.Properties.strings.Kategorie;
			this.mnuNeuKategorie.Click += new System.EventHandler(this.mnuNeuKategorie_Click);
			// 
			// mnuNeuNotiz
			// 
			this.mnuNeuNotiz.Image = global::SolviDor.Properties.Resources.note_add;
			this.mnuNeuNotiz.Name = "mnuNeuNotiz";
			this.mnuNeuNotiz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt)));
			this.mnuNeuNotiz.Size = new System.Drawing.Size(161, 22);
			this.mnuNeuNotiz.Text = SolviDor.Properties.strings.Notiz;
			this.mnuNeuNotiz.Click += new System.EventHandler(this.mnuNeuNotiz_Click);
			// 
			// mnuLaden
			// 
			this.mnuLaden.Image = global::SolviDor.Properties.Resources.arrow_refresh;
			this.mnuLaden.Name = "mnuLaden";
			this.mnuLaden.Size = new System.Drawing.Size(191, 22);
			this.mnuLaden.Text = SolviDor.Properties.strings.Laden;
			this.mnuLaden.Click += new System.EventHandler(this.mnuLaden_Click);
			// 
			// mnuSuchen
			// 
			this.mnuSuchen.Name = "mnuSuchen";
			this.mnuSuchen.Size = new System.Drawing.Size(191, 22);
			this.mnuSuchen.Text = SolviDor.Properties.strings.Suchen;
			this.mnuSuchen.Visible = false;
			// 
			// mnuDrucken
			// 
			this.mnuDrucken.Enabled = false;
			this.mnuDrucken.Name = "mnuDrucken";
			this.mnuDrucken.Size = new System.Drawing.Size(191, 22);
			this.mnuDrucken.Text = SolviDor.Properties.strings.Drucken;
			this.mnuDrucken.Visible = false;
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(188, 6);
			// 
			// mnuTraybar
			// 
			this.mnuTraybar.Image = global::SolviDor.Properties.Resources.application_put;
			this.mnuTraybar.Name = "mnuTraybar";
			this.mnuTraybar.Size = new System.Drawing.Size(191, 22);
			this.mnuTraybar.Text = SolviDor.Properties.strings.InTraybarminimieren;
			this.mnuTraybar.Click += new System.EventHandler(this.mnuTraybar_Click);
			// 
			// mnuBeenden
			// 
			this.mnuBeenden.Image = global::SolviDor.Properties.Resources.cross;
			this.mnuBeenden.Name = "mnuBeenden";
			this.mnuBeenden.Size = new System.Drawing.Size(191, 22);
			this.mnuBeenden.Text = SolviDor.Properties.strings.Beenden;
			this.mnuBeenden.Click += new System.EventHandler(this.mnuBeenden_Click);
			// 
			// mnuBearbeiten
			// 
			this.mnuBearbeiten.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuKategorieBearbeiten,
            this.mnuKategorieLoeschen});
			this.mnuBearbeiten.Name = "mnuBearbeiten";
			this.mnuBearbeiten.Size = new System.Drawing.Size(75, 20);
			this.mnuBearbeiten.Text = SolviDor.Properties.strings.Bearbeiten;
			// 
			// mnuKategorieBearbeiten
			// 
			this.mnuKategorieBearbeiten.Image = global::SolviDor.Properties.Resources.folder_edit;
			this.mnuKategorieBearbeiten.Name = "mnuKategorieBearbeiten";
			this.mnuKategorieBearbeiten.Size = new System.Drawing.Size(183, 22);
			this.mnuKategorieBearbeiten.Text = SolviDor.Properties.strings.Kategoriebearbeiten;
			this.mnuKategorieBearbeiten.Click += new System.EventHandler(this.mnuKategorieBearbeiten_Click);
			// 
			// mnuKategorieLoeschen
			// 
			this.mnuKategorieLoeschen.Image = global::SolviDor.Properties.Resources.folder_delete;
			this.mnuKategorieLoeschen.Name = "mnuKategorieLoeschen";
			this.mnuKategorieLoeschen.Size = new System.Drawing.Size(183, 22);
			this.mnuKategorieLoeschen.Text = SolviDor.Properties.strings.Kategorielöschen;
			this.mnuKategorieLoeschen.Click += new System.EventHandler(this.mnuKategorieLoeschen_Click);
			// 
			// mnuAnsicht
			// 
			this.mnuAnsicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAufklappen,
            this.mnuZuklappen,
            this.toolStripSeparator10,
            this.mnuErledigteNichtAnz});
			this.mnuAnsicht.Name = "mnuAnsicht";
			this.mnuAnsicht.Size = new System.Drawing.Size(59, 20);
			this.mnuAnsicht.Text = SolviDor.Properties.strings.Ansicht;
			// 
			// mnuAufklappen
			// 
			this.mnuAufklappen.Image = global::SolviDor.Properties.Resources.zoom_in;
			this.mnuAufklappen.Name = "mnuAufklappen";
			this.mnuAufklappen.Size = new System.Drawing.Size(195, 22);
			this.mnuAufklappen.Text = SolviDor.Properties.strings.Aufklappen;
			this.mnuAufklappen.Click += new System.EventHandler(this.aufklappenToolStripMenuItem_Click);
			// 
			// mnuZuklappen
			// 
			this.mnuZuklappen.Image = global::SolviDor.Properties.Resources.zoom_out;
			this.mnuZuklappen.Name = "mnuZuklappen";
			this.mnuZuklappen.Size = new System.Drawing.Size(195, 22);
			this.mnuZuklappen.Text = SolviDor.Properties.strings.Zuklappen;
			this.mnuZuklappen.Click += new System.EventHandler(this.zuklappenToolStripMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(192, 6);
			// 
			// mnuErledigteNichtAnz
			// 
			this.mnuErledigteNichtAnz.CheckOnClick = true;
			this.mnuErledigteNichtAnz.Image = global::SolviDor.Properties.Resources.bullet_go;
			this.mnuErledigteNichtAnz.Name = "mnuErledigteNichtAnz";
			this.mnuErledigteNichtAnz.Size = new System.Drawing.Size(195, 22);
			this.mnuErledigteNichtAnz.Text = SolviDor.Properties.strings.AlsErledigtmarkieren;
			this.mnuErledigteNichtAnz.Click += new System.EventHandler(this.mnuErledigteNichtAnz_Click);
			// 
			// mnuExtras
			// 
			this.mnuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExport,
            this.mnuBackup,
            this.mnuSync,
            this.toolStripSeparator6,
            this.mnuOptionen});
			this.mnuExtras.Name = "mnuExtras";
			this.mnuExtras.Size = new System.Drawing.Size(49, 20);
			this.mnuExtras.Text = SolviDor.Properties.strings.Extras;
			// 
			// mnuExport
			// 
			this.mnuExport.Image = global::SolviDor.Properties.Resources.database_table;
			this.mnuExport.Name = "mnuExport";
			this.mnuExport.Size = new System.Drawing.Size(124, 22);
			this.mnuExport.Text = SolviDor.Properties.strings.Export;
			this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
			// 
			// mnuBackup
			// 
			this.mnuBackup.Image = global::SolviDor.Properties.Resources.database_save;
			this.mnuBackup.Name = "mnuBackup";
			this.mnuBackup.Size = new System.Drawing.Size(124, 22);
			this.mnuBackup.Text = SolviDor.Properties.strings.Backup;
			this.mnuBackup.Click += new System.EventHandler(this.mnuBackup_Click);
			// 
			// mnuSync
			// 
			this.mnuSync.Image = global::SolviDor.Properties.Resources.arrow_refresh;
			this.mnuSync.Name = "mnuSync";
			this.mnuSync.Size = new System.Drawing.Size(124, 22);
			this.mnuSync.Text = SolviDor.Properties.strings.Synchronisieren;
			this.mnuSync.Click += new System.EventHandler(this.mnuSync_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(121, 6);
			// 
			// mnuOptionen
			// 
			this.mnuOptionen.Image = global::SolviDor.Properties.Resources.bullet_wrench;
			this.mnuOptionen.Name = "mnuOptionen";
			this.mnuOptionen.Size = new System.Drawing.Size(124, 22);
			this.mnuOptionen.Text = SolviDor.Properties.strings.Optionen;
			this.mnuOptionen.Click += new System.EventHandler(this.mnuOptionen_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUpdates,
            this.toolStripSeparator5,
            this.mnuAbout});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
			this.toolStripMenuItem1.Text = SolviDor.Properties.strings.Fragezeichen;
			// 
			// mnuUpdates
			// 
			this.mnuUpdates.Name = "mnuUpdates";
			this.mnuUpdates.Size = new System.Drawing.Size(198, 22);
			this.mnuUpdates.Text = SolviDor.Properties.strings.NachUpdatessuchen;
			this.mnuUpdates.Click += new System.EventHandler(this.nachUpdatesSuchenToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(195, 6);
			// 
			// mnuAbout
			// 
			this.mnuAbout.Image = global::SolviDor.Properties.Resources.information;
			this.mnuAbout.Name = "mnuAbout";
			this.mnuAbout.Size = new System.Drawing.Size(198, 22);
			this.mnuAbout.Text = SolviDor.Properties.strings.ÜberSolviDor;
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 613);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1100, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pbKategorieNeu,
            this.toolStripSeparator1,
            this.pbNotizNeu,
            this.pbNotizEdit,
            this.pbNotizDelete,
            this.toolStripSeparator2,
            this.pbErledigt,
            this.toolStripSeparator3,
            this.pbGruppieren,
            this.toolStripSeparator4,
            this.pbGruppenExpand,
            this.pbGruppenMin,
            this.toolStripSeparator7,
            this.dfSchnellsuche,
            this.toolStripSeparator9,
            this.pbStartTime,
            this.pbStopTime});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1100, 25);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// pbKategorieNeu
			// 
			this.pbKategorieNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pbKategorieNeu.Image = global::SolviDor.Properties.Resources.folder_add;
			this.pbKategorieNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pbKategorieNeu.Name = "pbKategorieNeu";
			this.pbKategorieNeu.Size = new System.Drawing.Size(23, 22);
			this.pbKategorieNeu.Text = SolviDor.Properties.strings.NeueKategorieanlegen;
			this.pbKategorieNeu.Click += new System.EventHandler(this.pbKategorieAdd_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// pbNotizNeu
			// 
			this.pbNotizNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pbNotizNeu.Image = global::SolviDor.Properties.Resources.note_add;
			this.pbNotizNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pbNotizNeu.Name = "pbNotizNeu";
			this.pbNotizNeu.Size = new System.Drawing.Size(23, 22);
			this.pbNotizNeu.Text = SolviDor.Properties.strings.NeueNotizerstellen;
			this.pbNotizNeu.Click += new System.EventHandler(this.pbNeuNotiz_Click);
			// 
			// pbNotizEdit
			// 
			this.pbNotizEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pbNotizEdit.Image = global::SolviDor.Properties.Resources.note_edit;
			this.pbNotizEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pbNotizEdit.Name = "pbNotizEdit";
			this.pbNotizEdit.Size = new System.Drawing.Size(23, 22);
			this.pbNotizEdit.Text = SolviDor.Properties.strings.Notizbearbeiten;
			this.pbNotizEdit.Click += new System.EventHandler(this.pbEditNotiz_Click);
			// 
			// pbNotizDelete
			// 
			this.pbNotizDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pbNotizDelete.Image = global::SolviDor.Properties.Resources.note_delete;
			this.pbNotizDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pbNotizDelete.Name = "pbNotizDelete";
			this.pbNotizDelete.Size = new System.Drawing.Size(23, 22);
			this.pbNotizDelete.Text = SolviDor.Properties.strings.Notizlöschen;
			this.pbNotizDelete.Click += new System.EventHandler(this.pbDeleteNotiz_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// pbErledigt
			// 
			this.pbErledigt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pbErledigt.Image = global::SolviDor.Properties.Resources.tick;
			this.pbErledigt.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pbErledigt.Name = "pbErledigt";
			this.pbErledigt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pbErledigt.Size = new System.Drawing.Size(23, 22);
			this.pbErledigt.Text = SolviDor.Properties.strings.AlsErledigtmarkieren;
			this.pbErledigt.Click += new System.EventHandler(this.pbErledigt_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// pbGruppieren
			// 
			this.pbGruppieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pbGruppieren.Image = global::SolviDor.Properties.Resources.zoom;
			this.pbGruppieren.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pbGruppieren.Name = "pbGruppieren";
			this.pbGruppieren.Size = new System.Drawing.Size(23, 22);
			this.pbGruppieren.Text = SolviDor.Properties.strings.Gruppierunganzeugenausblenden;
			this.pbGruppieren.Click += new System.EventHandler(this.pbGruppieren_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// pbGruppenExpand
			// 
			this.pbGruppenExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pbGruppenExpand.Image = global::SolviDor.Properties.Resources.zoom_in;
			this.pbGruppenExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pbGruppenExpand.Name = "pbGruppenExpand";
			this.pbGruppenExpand.Size = new System.Drawing.Size(23, 22);
			this.pbGruppenExpand.Text = SolviDor.Properties.strings.Gruppeaufklappen;
			this.pbGruppenExpand.Click += new System.EventHandler(this.pbGruppenExpand_Click);
			// 
			// pbGruppenMin
			// 
			this.pbGruppenMin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pbGruppenMin.Image = global::SolviDor.Properties.Resources.zoom_out;
			this.pbGruppenMin.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pbGruppenMin.Name = "pbGruppenMin";
			this.pbGruppenMin.Size = new System.Drawing.Size(23, 22);
			this.pbGruppenMin.Text = SolviDor.Properties.strings.Gruppezusammenklappen;
			this.pbGruppenMin.Click += new System.EventHandler(this.pbGruppenMin_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// dfSchnellsuche
			// 
			this.dfSchnellsuche.ForeColor = System.Drawing.Color.Silver;
			this.dfSchnellsuche.Name = "dfSchnellsuche";
			this.dfSchnellsuche.Size = new System.Drawing.Size(100, 25);
			this.dfSchnellsuche.Text = SolviDor.Properties.strings.Schnellsuche;
			this.dfSchnellsuche.Enter += new System.EventHandler(this.dfSchnellsuche_Enter);
			this.dfSchnellsuche.Leave += new System.EventHandler(this.dfSchnellsuche_Leave);
			this.dfSchnellsuche.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dfSchnellsuche_KeyPress);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
			// 
			// pbStartTime
			// 
			this.pbStartTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pbStartTime.Image = global::SolviDor.Properties.Resources.clock_play;
			this.pbStartTime.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pbStartTime.Name = "pbStartTime";
			this.pbStartTime.Size = new System.Drawing.Size(23, 22);
			this.pbStartTime.Text = SolviDor.Properties.strings.Timerstarten;
			this.pbStartTime.Click += new System.EventHandler(this.pbStartTime_Click);
			// 
			// pbStopTime
			// 
			this.pbStopTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pbStopTime.Image = global::SolviDor.Properties.Resources.clock_pause;
			this.pbStopTime.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pbStopTime.Name = "pbStopTime";
			this.pbStopTime.Size = new System.Drawing.Size(23, 22);
			this.pbStopTime.Text = SolviDor.Properties.strings.Timerstoppen;
			this.pbStopTime.Click += new System.EventHandler(this.pbStopTime_Click);
			// 
			// toolStrip2
			// 
			this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStrip2.Location = new System.Drawing.Point(0, 49);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(1100, 25);
			this.toolStrip2.TabIndex = 3;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 74);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel2Collapsed = true;
			this.splitContainer1.Size = new System.Drawing.Size(1100, 539);
			this.splitContainer1.SplitterDistance = 386;
			this.splitContainer1.SplitterWidth = 10;
			this.splitContainer1.TabIndex = 5;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.listView1);
			this.splitContainer2.Panel1.Controls.Add(this.panel4);
			this.splitContainer2.Panel1.Controls.Add(this.panel3);
			this.splitContainer2.Panel1.Controls.Add(this.panel2);
			this.splitContainer2.Panel1.Controls.Add(this.panel1);
			this.splitContainer2.Panel2Collapsed = true;
			this.splitContainer2.Size = new System.Drawing.Size(1100, 539);
			this.splitContainer2.SplitterDistance = 843;
			this.splitContainer2.SplitterWidth = 10;
			this.splitContainer2.TabIndex = 0;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(1090, 10);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(10, 511);
			this.panel4.TabIndex = 3;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblVersion);
			this.panel3.Controls.Add(this.pictureBox1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(10, 521);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1090, 18);
			this.panel3.TabIndex = 2;
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.ForeColor = System.Drawing.Color.Silver;
			this.lblVersion.Location = new System.Drawing.Point(0, 2);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(35, 13);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "label1";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(1007, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(71, 12);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(10, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1090, 10);
			this.panel2.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(10, 539);
			this.panel1.TabIndex = 0;
			// 
			// trayIcon
			// 
			this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
			this.trayIcon.Text = SolviDor.Properties.strings.SolviDor;
			this.trayIcon.DoubleClick += new System.EventHandler(this.trayIcon_DoubleClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "tick.png");
			this.imageList1.Images.SetKeyName(1, "tick_off.png");
			// 
			// cmItem
			// 
			this.cmItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNotizBearbeiten,
            this.mnuNotizLoeschen,
            this.toolStripSeparator12,
            this.mnuErledigtm,
            this.toolStripSeparator11,
            this.mnuTimerStart,
            this.mnuTimerStopp});
			this.cmItem.Name = "contextMenuStrip1";
			this.cmItem.Size = new System.Drawing.Size(196, 126);
			// 
			// mnuNotizBearbeiten
			// 
			this.mnuNotizBearbeiten.Image = global::SolviDor.Properties.Resources.note_edit;
			this.mnuNotizBearbeiten.Name = "mnuNotizBearbeiten";
			this.mnuNotizBearbeiten.Size = new System.Drawing.Size(195, 22);
			this.mnuNotizBearbeiten.Text = SolviDor.Properties.strings.Notizbearbeiten;
			this.mnuNotizBearbeiten.Click += new System.EventHandler(this.mnuNotizBearbeiten_Click);
			// 
			// mnuNotizLoeschen
			// 
			this.mnuNotizLoeschen.Image = global::SolviDor.Properties.Resources.note_delete;
			this.mnuNotizLoeschen.Name = "mnuNotizLoeschen";
			this.mnuNotizLoeschen.Size = new System.Drawing.Size(195, 22);
			this.mnuNotizLoeschen.Text = SolviDor.Properties.strings.Notizlöschen;
			this.mnuNotizLoeschen.Click += new System.EventHandler(this.mnuNotizLoeschen_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(192, 6);
			// 
			// mnuErledigtm
			// 
			this.mnuErledigtm.Image = global::SolviDor.Properties.Resources.tick;
			this.mnuErledigtm.Name = "mnuErledigtm";
			this.mnuErledigtm.Size = new System.Drawing.Size(195, 22);
			this.mnuErledigtm.Text = SolviDor.Properties.strings.AlsErledigtmarkieren;
			this.mnuErledigtm.Click += new System.EventHandler(this.mnuErledigtm_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(192, 6);
			// 
			// mnuTimerStart
			// 
			this.mnuTimerStart.Image = global::SolviDor.Properties.Resources.clock_play;
			this.mnuTimerStart.Name = "mnuTimerStart";
			this.mnuTimerStart.Size = new System.Drawing.Size(195, 22);
			this.mnuTimerStart.Text = SolviDor.Properties.strings.Timerstarten;
			this.mnuTimerStart.Click += new System.EventHandler(this.mnuTimerStart_Click);
			// 
			// mnuTimerStopp
			// 
			this.mnuTimerStopp.Image = global::SolviDor.Properties.Resources.clock_pause;
			this.mnuTimerStopp.Name = "mnuTimerStopp";
			this.mnuTimerStopp.Size = new System.Drawing.Size(195, 22);
			this.mnuTimerStopp.Text = SolviDor.Properties.strings.Timerstoppen;
			this.mnuTimerStopp.Click += new System.EventHandler(this.mnuTimerStopp_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colErledigt,
            this.colTitel,
            this.colPrio,
            this.colDatum,
            this.colBeginntAm,
            this.colFaellig,
            this.colZeit,
            this.colText,
            this.colProzent});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(10, 10);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(1080, 511);
			this.listView1.TabIndex = 4;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
			this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
			// 
			// colErledigt
			// 
			this.colErledigt.Text = SolviDor.Properties.strings.String1;
			this.colErledigt.Width = 22;
			// 
			// colTitel
			// 
			this.colTitel.Tag = "Titel";
			this.colTitel.Text = SolviDor.Properties.strings.Titel;
			this.colTitel.Width = 159;
			// 
			// colPrio
			// 
			this.colPrio.Text = SolviDor.Properties.strings.Priorität;
			this.colPrio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colPrio.Width = 50;
			// 
			// colDatum
			// 
			this.colDatum.Text = SolviDor.Properties.strings.Erstelltam;
			this.colDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colDatum.Width = 89;
			// 
			// colBeginntAm
			// 
			this.colBeginntAm.Text = SolviDor.Properties.strings.Beginntam;
			this.colBeginntAm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colBeginntAm.Width = 80;
			// 
			// colFaellig
			// 
			this.colFaellig.Text = SolviDor.Properties.strings.Fälligbis;
			this.colFaellig.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colFaellig.Width = 79;
			// 
			// colZeit
			// 
			this.colZeit.Text = SolviDor.Properties.strings.Zeit;
			this.colZeit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colZeit.Width = 78;
			// 
			// colText
			// 
			this.colText.Text = SolviDor.Properties.strings.Text;
			this.colText.Width = 351;
			// 
			// colProzent
			// 
			this.colProzent.Text = "%";
			this.colProzent.Width = 50;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1100, 635);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "frmMain";
			this.Text = SolviDor.Properties.strings.SolviDor;
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.cmItem.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuDatei;
		private System.Windows.Forms.ToolStripMenuItem mnuBearbeiten;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton pbNotizNeu;
		private System.Windows.Forms.ToolStripButton pbNotizEdit;
		private System.Windows.Forms.ToolStripButton pbNotizDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton pbErledigt;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton pbGruppenExpand;
		private System.Windows.Forms.ToolStripButton pbGruppenMin;
		private mListView listView1;
		private System.Windows.Forms.ColumnHeader colTitel;
		private System.Windows.Forms.ColumnHeader colPrio;
		private System.Windows.Forms.ColumnHeader colFaellig;
		private System.Windows.Forms.ColumnHeader colDatum;
		private System.Windows.Forms.ColumnHeader colZeit;
		private System.Windows.Forms.ToolStripButton pbGruppieren;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mnuAnsicht;
		private System.Windows.Forms.ToolStripMenuItem mnuExtras;
		private System.Windows.Forms.ToolStripMenuItem mnuExport;
		private System.Windows.Forms.ToolStripMenuItem mnuBackup;
		private System.Windows.Forms.ToolStripMenuItem mnuSync;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mnuUpdates;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem mnuAbout;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem mnuOptionen;
		private System.Windows.Forms.ToolStripMenuItem mnuKategorieBearbeiten;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ColumnHeader colText;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem mnuNeu;
		private System.Windows.Forms.ToolStripMenuItem mnuNeuNotiz;
		private System.Windows.Forms.ToolStripMenuItem mnuNeuKategorie;
		private System.Windows.Forms.ToolStripMenuItem mnuSuchen;
		private System.Windows.Forms.ToolStripMenuItem mnuDrucken;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem mnuTraybar;
		private System.Windows.Forms.ToolStripMenuItem mnuBeenden;
		private System.Windows.Forms.ToolStripMenuItem mnuAufklappen;
		private System.Windows.Forms.ToolStripMenuItem mnuZuklappen;
		private System.Windows.Forms.NotifyIcon trayIcon;
		private System.Windows.Forms.ToolStripMenuItem mnuLaden;
		private System.Windows.Forms.ToolStripButton pbKategorieNeu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ColumnHeader colErledigt;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ColumnHeader colBeginntAm;
		private System.Windows.Forms.ToolStripTextBox dfSchnellsuche;
		private System.Windows.Forms.ToolStripMenuItem mnuKategorieLoeschen;
		private System.Windows.Forms.ToolStripButton pbStartTime;
		private System.Windows.Forms.ToolStripButton pbStopTime;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem mnuErledigteNichtAnz;
		private System.Windows.Forms.ContextMenuStrip cmItem;
		private System.Windows.Forms.ToolStripMenuItem mnuNotizBearbeiten;
		private System.Windows.Forms.ToolStripMenuItem mnuNotizLoeschen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem mnuErledigtm;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem mnuTimerStart;
		private System.Windows.Forms.ToolStripMenuItem mnuTimerStopp;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.ColumnHeader colProzent;
	}
}
