/*
 * Runs the main window: it builds the category toolbar and list groups from Model.Instanz, fills
 * the note list through Laden, and sends menu, toolbar, context menu and key actions to the note,
 * category, timer, backup, export and update routines. Laden is the one place that rebuilds the
 * list, and almost every change ends by calling it, so the list always reflects the model after an
 * action. Category buttons and list groups are built from Model.Instanz.Kategorien and must be
 * rebuilt together whenever categories change, because Laden looks up groups by a key derived from
 * the category Id. Per-note stopwatches are kept in the form between the start and stop actions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Newtonsoft.Json;
using System.Diagnostics;
using SolviDor.Properties;
using System.Deployment.Application;
using SolviDor.Global;
using System.IO;
using System.Linq;

namespace SolviDor {
	public partial class frmMain : Form
	{
		/// <summary>
		/// Running stopwatches keyed by note Id; StartTimer adds an entry and StopTimer removes it,
		/// so an entry exists only while that note's timer runs, and several notes can be timed at
		/// once.
		/// </summary>
		private Dictionary<Int32, Stopwatch> AlleTimer = new Dictionary<Int32, Stopwatch>();

		/// <summary>
		/// Set as the list's item sorter in InitializeGUI; ColumnClick changes its column and order
		/// before calling Sort.
		/// </summary>
		private ListViewColumnSorter lvwColumnSorter;
		
		/// <summary>
		/// When the message identified by NativeMethods.WM_SHOWME arrives, the window is restored
		/// and raised; every message still goes on to the base handler.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if(m.Msg == NativeMethods.WM_SHOWME)
			{
				ShowMe();
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// The culture must be set before InitializeComponent, because the designer assigns texts
		/// from the strings resources, which are read for the current UI culture at that moment.
		/// Groups need the categories from the model; the list itself is filled later, in
		/// frmMain_Load.
		/// </summary>
		public frmMain()
		{
			InitializeUserLanguage();
			
			InitializeComponent();
			
			InitializeGUI();

			InitializeCategory();

			InitializeGroups();
		}		
		
		/// <summary>
		/// Switching TopMost on brings the window to the front of the z-order, and restoring the
		/// old value right away keeps it from staying above other windows.
		/// </summary>
		void ShowMe()
		{
			if(WindowState == FormWindowState.Minimized) {
				WindowState = FormWindowState.Normal;
			}
			
			bool top = TopMost;
			TopMost = true;
			TopMost = top;
		}

		/// <summary>
		/// Maps the stored language setting to a UI culture; any value other than the three known
		/// names, including empty, falls back to German.
		/// </summary>
		internal void InitializeUserLanguage()
		{
			if (Settings.Default.Sprache == "Deutsch") {
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("de-DE");
			} else if (Settings.Default.Sprache == "English") {
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
			} else if (Settings.Default.Sprache == "Turkce") {
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("tr-TR");
			} else {
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("de-DE");
			}
		}	
		
		/// <summary>
		/// An empty render setting selects the manager renderer; a value other than "System" or
		/// "Professional" leaves the designer's render mode unchanged.
		/// </summary>
		internal void InitializeGUI()
		{
			this.splitContainer1.Panel2Collapsed = true;
			this.splitContainer2.Panel2Collapsed = true;
			
			this.listView1.SmallImageList = imageList1;
			this.lvwColumnSorter = new ListViewColumnSorter();
			this.listView1.ListViewItemSorter = lvwColumnSorter;
			
			if(string.IsNullOrEmpty(Properties.Settings.Default.MenuGui)) {
				this.menuStrip1.RenderMode = ToolStripRenderMode.ManagerRenderMode;
			} else if(Properties.Settings.Default.MenuGui == "System") {
				this.menuStrip1.RenderMode = ToolStripRenderMode.System;
			} else if(Properties.Settings.Default.MenuGui == "Professional") {
				this.menuStrip1.RenderMode = ToolStripRenderMode.Professional;
			}
			
			if(string.IsNullOrEmpty(Properties.Settings.Default.ToolbarGui)) {
				this.toolStrip1.RenderMode = ToolStripRenderMode.ManagerRenderMode;
			} else if(Properties.Settings.Default.ToolbarGui == "System") {
				this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			} else if(Properties.Settings.Default.ToolbarGui == "Professional") {
				this.toolStrip1.RenderMode = ToolStripRenderMode.Professional;
			}
			
			if(string.IsNullOrEmpty(Properties.Settings.Default.KategorieGui)) {
				this.toolStrip2.RenderMode = ToolStripRenderMode.ManagerRenderMode;
			} else if(Properties.Settings.Default.KategorieGui == "System") {
				this.toolStrip2.RenderMode = ToolStripRenderMode.System;
			} else if(Properties.Settings.Default.KategorieGui == "Professional") {
				this.toolStrip2.RenderMode = ToolStripRenderMode.Professional;
			}
			
			// The placeholder stays unless the program runs as a ClickOnce deployment, where the
			// deployed version is shown instead.
			this.lblVersion.Text = "Version x";
			// Kontrolle ob ClickOnce Installation
			if (ApplicationDeployment.IsNetworkDeployed) {
				this.lblVersion.Text = string.Format("Version: {0}", ApplicationDeployment.CurrentDeployment.CurrentVersion);
			}
		}
		
		/// <summary>
		/// Rebuilds the category buttons from the model so renamed, added or removed categories
		/// show up, while other toolbar items stay untouched.
		/// </summary>
		internal void InitializeCategory()
		{
			//buttons erneut erstellen
			int count = toolStrip2.Items.Count;
			// Names are collected first and removed afterwards, since removing inside the index
			// loop would shift later items and skip some.
			List<string> toDelete = new List<string>();
			for(int i = 0; i < count; i++)
			{
				ToolStripItem item = toolStrip2.Items[i];
				// Category buttons are named "category_" plus the category name in
				// AddCategoryButton, so this prefix finds exactly those buttons.
				if(item.Name.StartsWith("category")) {
					toDelete.Add(item.Name);
				}
			}
			
			foreach(string name in toDelete)
			{
				toolStrip2.Items.RemoveByKey(name);
			}
			
			foreach(Kategorie kat in Model.Instanz.Kategorien) {
				AddCategoryButton(kat);
			}
		}
		
		/// <summary>
		/// Each button is a toggle filter: CheckOnClick keeps its checked state, GetClickedGroups
		/// reads it through the Kategorie in Tag, and Click reloads the list.
		/// </summary>
		internal void AddCategoryButton(Kategorie item)
		{
			mToolStripButton button = new mToolStripButton();
			button.Kategorie = item;
			button.Image = item.Bitmap;
			button.Name = string.Format("category_{0}", item.Name);
			button.Tag = item;
			button.ImageScaling = ToolStripItemImageScaling.SizeToFit;
			button.TextAlign = ContentAlignment.MiddleCenter;
			// An ampersand would otherwise mark a mnemonic; doubling it shows it literally, so
			// "A&B" becomes "A&&B" and is displayed as A&B.
			button.Text = item.Name.Replace("&", "&&");
			button.CheckOnClick = true;
			button.DoubleClickEnabled = true;
			
			button.Click += new System.EventHandler(this.Category_Click);
			
			toolStrip2.Items.Add(button);
		}
		
		internal void InitializeGroups()
		{
			listView1.Groups.Clear();
			ListViewGroup g;
			foreach(Kategorie kat in Model.Instanz.Kategorien) {
				// The key "group_" plus Id, such as "group_7" for Id 7, is what Laden uses to
				// place each note in its category's group.
				g = new ListViewGroup(string.Format("group_{0}", kat.Id.ToString()), kat.Name);
				g.Tag = kat;
				g.HeaderAlignment = HorizontalAlignment.Left;
				listView1.Groups.Add(g);
			}
		}
		
		bool NeueKategorieAnlegen()
		{
			Kategorie kategorie = new Kategorie();
			dlgKategorie dlg = new dlgKategorie(kategorie);
			
			// With its close box unticked the dialog stores each category and ends with Cancel, so
			// buttons, groups and list are rebuilt either way.
			bool ok = dlg.ShowDialog(this) == DialogResult.OK;
			dlg.Dispose();
			InitializeCategory();
			InitializeGroups();
			Laden();
			return ok;
		}

		/// <summary>
		/// Rebuilds the whole list from the model: search filter, then the hide-done filter, then
		/// the category filter, then one row per note and a status summary.
		/// </summary>
		void Laden()
		{
			listView1.Items.Clear();
			
			List<Kategorie> clickedKats = GetClickedGroups();
			
			IEnumerable<Notiz> resultSet = Model.Instanz.Notizen;
			// The box holds its placeholder text when unused, so only real user text filters; the
			// match is case-insensitive and looks at the note Text only.
			if(!dfSchnellsuche.Text.Equals(strings.Schnellsuche) && !string.IsNullOrEmpty(dfSchnellsuche.Text)) {
				resultSet = Model.Instanz.Notizen.Where(e => e.Text.ToLower().Contains(dfSchnellsuche.Text.ToLower()));
			}
			
			if(mnuErledigteNichtAnz.Checked) {
				resultSet = resultSet.Where(e => e.Erledigt == false);
			}
			
			List<List<Notiz>> ListOfListOfNotiz = null;
			// With no category button checked all notes stay; otherwise notes are gathered per
			// checked category by name, in toolbar order, so with A and B checked the notes of A
			// come before those of B.
			if(clickedKats.Count > 0)
			{
				ListOfListOfNotiz = new List<List<Notiz>>();
				
				foreach(Kategorie item in clickedKats)
				{
					ListOfListOfNotiz.Add(resultSet.Where(e => e.Kategorie.Name == item.Name).ToList());
				}
				
				resultSet = ListOfListOfNotiz.SelectMany(x => x).ToList();

			}
			
			foreach(Notiz item in resultSet) {
				// Zeit holds ticks; 36,610,000,000 ticks are 3661 seconds and show as "01:01:01".
				TimeSpan t = new TimeSpan(item.Zeit);

				// The nine entries match the nine columns in designer order, from the done icon
				// column to the percent column.
				string[] toDisplay = new string[9];
				toDisplay[0] = "";
				toDisplay[1] = item.Titel;
				toDisplay[2] = item.Prio.ToString();
				toDisplay[3] = item.AnlageDatum.ToShortDateString();
				toDisplay[4] = item.BeginntAm != null ? ((DateTime)item.BeginntAm).ToShortDateString() : "--";
				toDisplay[5] = item.FaelligAm != null ? ((DateTime)item.FaelligAm).ToShortDateString() : "--";
				toDisplay[6] = String.Format("{0:00}:{1:00}:{2:00}", t.Hours, t.Minutes, t.Seconds);
				toDisplay[7] = item.Text;
				toDisplay[8] = string.Format("{0}%", item.ErledigtProzent);

				ListViewItem lvi = new ListViewItem(toDisplay);
				// A note whose category has no group under this key gets no group, which is why
				// callers rebuild groups before reloading.
				lvi.Group = listView1.Groups[string.Format("group_{0}", item.Kategorie.Id)];
				
				lvi.Tag = item;
				
				if(Settings.Default.NotizSchriftart != null) {
					lvi.Font = Settings.Default.NotizSchriftart;
				}
				
				if(Settings.Default.NotizHervorheben) {
					lvi.ForeColor = item.Kategorie.Farbe;
				}
				
				//HACK: Achtung es ist davon auszugehen das die tick.png 0 ist und umgekehrt bei tick_off.png
				lvi.ImageIndex = item.Erledigt ? 0 : 1;
				
				listView1.Items.Add(lvi);
			}
			
			// Arguments 0 to 2 are the counts and 3 to 5 their labels, giving the pattern "notes
			// count, categories count, done count" each followed by its label.
			toolStripStatusLabel1.Text = string.Format("{0} {3}, {1} {4}, {2} {5}", resultSet.Count(),
			                                           resultSet.GroupBy(s => s.Kategorie.Id).Count(),
			                                           resultSet.Where(s => s.Erledigt == true).Count(),
			                                           strings.Notizen,
			                                           strings.Kategorien,
			                                           strings.Erledigt);
		}

		/// <summary>
		/// A note needs a category, so with none the user is offered to create one first; after a
		/// confirmed category dialog the method calls itself to run the check again with the
		/// updated model.
		/// </summary>
		void NeueNotizAnlegen()
		{
			if(Model.Instanz.Kategorien.Count == 0) {
				DialogResult dr = Sys.InfoYesNo(strings.Meldung_keineKategorieErstellt, this.Text);
				if(dr == DialogResult.Yes) {
					if(NeueKategorieAnlegen()) {
						NeueNotizAnlegen();
					}
				}
			} else {
				dlgNotiz dlg = new dlgNotiz();
				dlg.ShowDialog(this);

				Laden();
			}
		}
		
		void NotizBearbeiten(Notiz akt)
		{
			dlgNotiz dlg = new dlgNotiz(akt);
			dlg.ShowDialog(this);

			Laden();
		}

		/// <summary>
		/// Returns the categories of all checked category buttons in toolbar order, or an empty
		/// list when none is checked.
		/// </summary>
		List<Kategorie> GetClickedGroups()
		{
			List<Kategorie> result = new List<Kategorie>();
			foreach(object c in toolStrip2.Items) {
				if((c is ToolStripButton) && (c as ToolStripButton).Tag is Kategorie) {
					ToolStripButton b = c as ToolStripButton;
					if(b.Checked) {
						result.Add(b.Tag as Kategorie);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Only a running timer of the single selected note is stopped; its elapsed time is added
		/// to the stored total, so 60 s already stored plus 30 s measured becomes 00:01:30.
		/// </summary>
		void StopTimer() 
		{
			Notiz obj = GetSelectedItem();
			if(obj != null && AlleTimer.ContainsKey(obj.Id)) {
				Stopwatch watch = AlleTimer[obj.Id];
				if(watch.IsRunning) {
					watch.Stop();
					obj.Zeit += watch.Elapsed.Ticks;
					Model.Instanz.AddObject(obj);
					// Removing the entry lets a later StartTimer begin a new stopwatch for this
					// note.
					AlleTimer.Remove(obj.Id);

					this.pbStartTime.Enabled = true;
					this.pbStopTime.Enabled = false;
					
					this.mnuTimerStart.Enabled = true;
					this.mnuTimerStopp.Enabled = false;

					// The index is read before Laden, because Laden clears and refills the list.
					// The same position is then selected and focused again after the refill.
					int i = -1;
					if(listView1.SelectedIndices != null && listView1.SelectedItems.Count == 1) {
						i = listView1.SelectedItems[0].Index;
					} 

					Laden();
					
					if(i >= 0) {
						listView1.Items[i].Selected = true;
						listView1.Items[i].Focused = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Does nothing when no single note is selected or that note already has a timer, so a note
		/// never has two stopwatches.
		/// </summary>
		void StartTimer() 
		{
			Notiz obj = GetSelectedItem();
			if(obj != null && !AlleTimer.ContainsKey(obj.Id)) {
				Stopwatch watch = new Stopwatch();
				watch.Start();
				AlleTimer[obj.Id] = watch;
				
				this.pbStartTime.Enabled = false;
				this.pbStopTime.Enabled = true;
				
				this.mnuTimerStart.Enabled = false;
				this.mnuTimerStopp.Enabled = true;
			}
		}
		
		/// <summary>
		/// Returns the note only when exactly one row is selected; with none or several rows it
		/// returns null.
		/// </summary>
		Notiz GetSelectedItem()
		{
			Notiz item = null;
			if(listView1.SelectedIndices != null && listView1.SelectedItems.Count == 1) {
				item = listView1.SelectedItems[0].Tag as Notiz;
			}
			return item;
		}

		/// <summary>
		/// Complements GetSelectedItem: returns a list only when more than one row is selected,
		/// otherwise null, so callers try the single case first.
		/// </summary>
		List<Notiz> GetSelectedItems()
		{
			List<Notiz> items = null;
			if(listView1.SelectedIndices != null && listView1.SelectedItems.Count > 1) {
				items = new List<Notiz>();
				foreach(ListViewItem lvi in listView1.SelectedItems) {
					items.Add(lvi.Tag as Notiz);
				}
			}
			return items;
		}
		
		/// <summary>
		/// Each selected note is flipped on its own, so in a mixed selection done notes become open
		/// and open notes become done.
		/// </summary>
		void NotizAlsErledigtMarkieren()
		{
			Notiz item = GetSelectedItem();
			if(item == null) {
				var items = GetSelectedItems();
				if(items != null) {
					foreach(Notiz n in items) {
						n.Erledigt = !n.Erledigt;
						Model.Instanz.AddObject(n);
					}
					Laden();
				}
			} else {
				item.Erledigt = !item.Erledigt;
				Model.Instanz.AddObject(item);
				Laden();
			}
		}
		
		/// <summary>
		/// Deletes the single selected note or all selected notes without asking; with nothing
		/// selected only the reload happens.
		/// </summary>
		void NotizLoeschen()
		{
			Notiz item = GetSelectedItem();
			if(item == null) {
				var items = GetSelectedItems();
				if(items != null) {
					Model.Instanz.DeleteObject(items);
				}
			} else {
				Model.Instanz.DeleteObject(item);
			}
			
			Laden();
		}
		
		/// <summary>
		/// Runs only in a ClickOnce deployment; elsewhere nothing happens. Any failure while
		/// checking shows a message and ends the method before info is read.
		/// </summary>
		void InstallUpdateSyncWithInfo()
		{
			UpdateCheckInfo info = null;

			if (ApplicationDeployment.IsNetworkDeployed)
			{
				ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

				try
				{
					info = ad.CheckForDetailedUpdate();
				}
				catch (DeploymentDownloadException dde)
				{
					Sys.Info(strings.Meldung_UpdateFehler1 + dde.Message, this.Text);
					return;
				}
				catch (InvalidDeploymentException ide)
				{
					MessageBox.Show(strings.Meldung_UpdateFehler2 + ide.Message);
					return;
				}
				catch (InvalidOperationException ioe)
				{
					MessageBox.Show(strings.Meldung_UpdateFehler3 + ioe.Message);
					return;
				}

				if (info.UpdateAvailable)
				{
					Boolean doUpdate = true;

					// An optional update needs the user's OK; a required update only informs the
					// user and keeps doUpdate true, so the install is not avoidable.
					if (!info.IsUpdateRequired)
					{
					    DialogResult dr = MessageBox.Show(strings.Meldung_Update1,strings.UpdateVerfugbar, MessageBoxButtons.OKCancel);
						if (DialogResult.OK != dr)
						{
							doUpdate = false;
						}
					}
					else
					{
					    // Display a message that the app MUST reboot. Display the minimum required version.
						MessageBox.Show(string.Format(strings.Meldung_Update2, info.MinimumRequiredVersion.ToString()),strings.UpdateVerfugbar, 
					    	MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					if (doUpdate)
					{
						try
						{
							ad.Update();
							MessageBox.Show(strings.Meldung_Update3);
							// The new version takes effect only after the restart.
							Application.Restart();
						}
						catch (DeploymentDownloadException dde)
						{
							MessageBox.Show(strings.Meldung_UpdateFehler4 + dde);
							return;
						}
					}
				}
				else
				{
					MessageBox.Show(string.Format(strings.Meldung_UpdateAktuell,ApplicationDeployment.CurrentDeployment.CurrentVersion));
				}
			}
		}
		

		void pbAddKategorie_Click(object sender, EventArgs e)
		{
			NeueKategorieAnlegen();
		}

		public void Category_Click(object sender, EventArgs e)
		{
			Laden();
		}

		void pbGruppenMin_Click(object sender, EventArgs e)
		{
			listView1.Collapse();
		}
		
		void pbGruppenExpand_Click(object sender, EventArgs e)
		{
			listView1.Expand();
		}
		
		/// <summary>
		/// The list is filled here rather than in the constructor, once the form is loading.
		/// </summary>
		void frmMain_Load(object sender, EventArgs e)
		{		
			Laden();
		}
		
		void pbGruppieren_Click(object sender, EventArgs e)
		{
			listView1.ShowGroups = !listView1.ShowGroups;
		}

		void pbNeuNotiz_Click(object sender, EventArgs e)
		{
			NeueNotizAnlegen();
		}
		
		void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(listView1.SelectedItems.Count == 1) {
				Notiz akt = (Notiz)listView1.SelectedItems[0].Tag;
				NotizBearbeiten(akt);
			}
		}
		
		void nachUpdatesSuchenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InstallUpdateSyncWithInfo();
		}
		
		/// <summary>
		/// Keeps the timer buttons and context entries in step with the selection: for one note
		/// they show whether it has a running stopwatch, and with none or several rows both are
		/// disabled.
		/// </summary>
		void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			Notiz item = GetSelectedItem();
			if(item != null) {
				if(AlleTimer.ContainsKey(item.Id)) {
					this.pbStartTime.Enabled = false;
					this.pbStopTime.Enabled = true;
					
					this.mnuTimerStart.Enabled = false;
					this.mnuTimerStopp.Enabled = true;
				} else {
					this.pbStartTime.Enabled = true;
					this.pbStopTime.Enabled = false;
					
					this.mnuTimerStart.Enabled = true;
					this.mnuTimerStopp.Enabled = false;
				}
			} else {
				this.pbStartTime.Enabled = false;
				this.pbStopTime.Enabled = false;
				
				this.mnuTimerStart.Enabled = false;
				this.mnuTimerStopp.Enabled = false;
			}
		}
		
		/// <summary>
		/// Reverses mnuTraybar_Click: the window is shown again and the tray icon hidden.
		/// </summary>
		void trayIcon_DoubleClick(object sender, EventArgs e)
		{
			this.Show();
			this.trayIcon.Visible = false;
		}
		
		void pbDeleteNotiz_Click(object sender, EventArgs e)
		{
			NotizLoeschen();
		}
		
		void pbEditNotiz_Click(object sender, EventArgs e)
		{
			Notiz item = GetSelectedItem();
			if(item != null) {
				NotizBearbeiten(item);
			}
		}
		
		void pbErledigt_Click(object sender, EventArgs e)
		{
			NotizAlsErledigtMarkieren();
		}
		
		/// <summary>
		/// Clears the placeholder text on focus and switches to normal text colour; text typed
		/// earlier is kept.
		/// </summary>
		void dfSchnellsuche_Enter(object sender, EventArgs e)
		{
			if(dfSchnellsuche.Text == strings.Schnellsuche) {
				dfSchnellsuche.Clear();
				dfSchnellsuche.ForeColor = Color.Black;
			}
		}
		
		void dfSchnellsuche_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The search runs only when Enter is pressed.
			if(e.KeyChar == (char)Keys.Enter) {
				Laden();
			}
		}        
		
		/// <summary>
		/// Restores the silver placeholder when the box is left empty, which Laden then treats as
		/// no filter.
		/// </summary>
		void dfSchnellsuche_Leave(object sender, EventArgs e)
		{
			if(string.IsNullOrEmpty(dfSchnellsuche.Text)) {
				dfSchnellsuche.Text = strings.Schnellsuche;
				dfSchnellsuche.ForeColor = Color.Silver;
			}
		}
		
		void aufklappenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			listView1.Expand();
		}
		
		void zuklappenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			listView1.Collapse();
		}
		
		void pbKategorieAdd_Click(object sender, EventArgs e)
		{
			NeueKategorieAnlegen();
		}
		
		void pbErledigteAnzeigen_Click(object sender, EventArgs e)
		{
			Laden();
		}
		
		/// <summary>
		/// Only the sorter's settings change here; the list re-sorts through the assigned
		/// ListViewItemSorter when Sort is called.
		/// </summary>
		void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// If the clicked column is already the sort column, reverse the sort order
			if (e.Column == lvwColumnSorter.SortColumn)
			{
				if (lvwColumnSorter.Order == SortOrder.Ascending)
					lvwColumnSorter.Order = SortOrder.Descending;
				else
					lvwColumnSorter.Order = SortOrder.Ascending;
			}
			else
			{
				lvwColumnSorter.SortColumn = e.Column;
				lvwColumnSorter.Order = SortOrder.Ascending;
			}
			
			listView1.Sort();
		}
		
		/// <summary>
		/// The Insert key creates a new note from the list.
		/// </summary>
		void listView1_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyData == Keys.Insert) {
				NeueNotizAnlegen();
			}
		}
		
		void pbStartTime_Click(object sender, EventArgs e)
		{
			StartTimer();
		}
		
		void pbStopTime_Click(object sender, EventArgs e)
		{
			StopTimer();	
		}
		
		void mnuNeuNotiz_Click(object sender, EventArgs e)
		{
			NeueNotizAnlegen();
		}
		
		void mnuNeuKategorie_Click(object sender, EventArgs e)
		{
			NeueKategorieAnlegen();
		}
		
		void mnuLaden_Click(object sender, EventArgs e)
		{
			Laden();
		}
		
		/// <summary>
		/// Hides the window and shows the tray icon, whose double click brings it back.
		/// </summary>
		void mnuTraybar_Click(object sender, EventArgs e)
		{
			this.Hide();
			trayIcon.Visible = true;
		}
		
		void mnuBeenden_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}
		
		/// <summary>
		/// Editing needs exactly one checked category button. The buttons, groups and list are
		/// rebuilt afterwards in any case, since names and other shown data come from the category.
		/// </summary>
		void mnuKategorieBearbeiten_Click(object sender, EventArgs e)
		{
			if(GetClickedGroups().Count != 1) {
				MessageBox.Show(strings.Meldung_keineKategorieMarkiert, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);				
			} else {
				Kategorie kat = GetClickedGroups()[0];
				
				dlgKategorieBearbeiten dlg = new dlgKategorieBearbeiten(kat);
				
				dlg.ShowDialog();
			}

			InitializeCategory();
			InitializeGroups();
			Laden();
		}
		
		/// <summary>
		/// With one checked category the user is warned if it still holds notes; with several, a
		/// single confirmation covers all of them. Notes are deleted before their category, then
		/// buttons, groups and list are rebuilt.
		/// </summary>
		void mnuKategorieLoeschen_Click(object sender, EventArgs e)
		{
			if(GetClickedGroups().Count == 0) {
				MessageBox.Show(strings.Meldung_keineKategorieMarkiert, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else if(GetClickedGroups().Count == 1) {
				Kategorie kat = GetClickedGroups()[0];
				bool istDrinnNotizen = Model.Instanz.Notizen.Exists(delegate(Notiz it) {
				                                                    	return it.Kategorie.Id == kat.Id;
				                                                    });
				if(istDrinnNotizen) {
					DialogResult dr = MessageBox.Show(strings.Meldung_kategorieMitNotizenLoeschen, this.Text, MessageBoxButtons.YesNo);
					if(dr == DialogResult.Yes) {
						Model.Instanz.DeleteObject(Model.Instanz.Notizen.Where(s => s.Kategorie.Id == kat.Id).ToList());
						Model.Instanz.DeleteObject(kat);
						InitializeCategory();
						InitializeGroups();
						Laden();
					}
				} else {
					DialogResult dr = MessageBox.Show(strings.Meldung_kategorieLoeschen, this.Text, MessageBoxButtons.YesNo);
					if(dr == DialogResult.Yes) {
						Model.Instanz.DeleteObject(kat);
						InitializeCategory();
						InitializeGroups();
						Laden();
					}
				}
				
			} else if(GetClickedGroups().Count > 1) {
				DialogResult dr = MessageBox.Show(strings.Meldung_kategorieMitNotizenLoeschen, this.Text, MessageBoxButtons.YesNo);
				if(dr == DialogResult.Yes) {
					foreach(Kategorie item in GetClickedGroups())
					{
						bool istDrinnNotizen = Model.Instanz.Notizen.Exists(delegate(Notiz it) {
						                                                    	return it.Kategorie.Id == item.Id;
						                                                    });
						if(istDrinnNotizen) {
							Model.Instanz.DeleteObject(Model.Instanz.Notizen.Where(s => s.Kategorie.Id == item.Id).ToList());
						}
						Model.Instanz.DeleteObject(item);
					}

					InitializeCategory();
					InitializeGroups();
					Laden();
				}
			}
		}
		
		void mnuErledigteNichtAnz_Click(object sender, EventArgs e)
		{
			Laden();
		}
		
		/// <summary>
		/// The context menu opens only when a right click lands on the focused row, not on empty
		/// space in the list.
		/// </summary>
		void listView1_MouseClick(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right) {
				if(listView1.FocusedItem.Bounds.Contains(e.Location)) {
					this.cmItem.Show(Cursor.Position);
				}
			}
		}
		
		void mnuAbout_Click(object sender, EventArgs e)
		{
			dlgAbout dlg = new dlgAbout();
			dlg.ShowDialog(this);
		}
		
		void mnuNotizBearbeiten_Click(object sender, EventArgs e)
		{
			Notiz item = GetSelectedItem();
			if(item != null) {
				NotizBearbeiten(item);
			}
		}
		
		void mnuNotizLoeschen_Click(object sender, EventArgs e)
		{
			NotizLoeschen();
		}
		
		void mnuErledigtm_Click(object sender, EventArgs e)
		{
			NotizAlsErledigtMarkieren();
		}
		
		void mnuTimerStart_Click(object sender, EventArgs e)
		{
			StartTimer();
		}
		
		void mnuTimerStopp_Click(object sender, EventArgs e)
		{
			StopTimer();
		}

		/// <summary>
		/// Copies the data file next to the program to a location the user picks, overwriting an
		/// existing file. The default name uses day, month and year without padding. Any exception
		/// during the copy or dialog ends in the same warning.
		/// </summary>
		void mnuBackup_Click(object sender, EventArgs e)
		{
			try {
				string src = string.Format("{0}\\{1}", Application.StartupPath, Model.Instanz.DataSource);
				if(File.Exists(src)) {
					using (SaveFileDialog sfd = new SaveFileDialog()) {
						sfd.Filter = string.Format("{0} (*{1})|*{1}", "SQLite", ".sqlite");
						sfd.FilterIndex = 1;
						sfd.Title = strings.BackupSpeichernUnter;
						sfd.FileName = string.Format("Backup_{0}_{1}_{2}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
						if (sfd.ShowDialog() == DialogResult.OK) {
							
							File.Copy(src, sfd.FileName, true);
							
							Sys.Info(string.Format("{1} :\r\n{0}", sfd.FileName, strings.Meldung_BackupErfolgreich), this.Text);
						}
					}
				} else {
					Sys.Warnung(string.Format("{0}\r\n"+src, strings.Meldung_Fehler901), this.Text);
				}
			} catch (Exception) {
				Sys.Warnung(strings.Meldung_Fehler902, this.Text);
			}
		}
		
		/// <summary>
		/// Writes every note of the model, ignoring the current filters, as CSV with each field in
		/// quotes; quotes inside category and title are doubled, so a title with "x" inside becomes
		/// ""x"" within its field.
		/// </summary>
		void mnuExport_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog sfd = new SaveFileDialog()) {
				sfd.Filter = string.Format("{0} (*{1})|*{1}", "CSV Datei", ".csv");
				sfd.FilterIndex = 1;
				sfd.Title = "Export ...";
				if (sfd.ShowDialog() == DialogResult.OK) {
					using (StreamWriter sw = new StreamWriter(sfd.FileName)) {
						// The header row names the five columns written for each note below.
						sw.WriteLine(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\"", "ID", strings.Kategorie, strings.Titel, strings.Datum, strings.Erledigt));
						foreach(Notiz item in Model.Instanz.Notizen) {
							sw.WriteLine(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\"", item.Id, item.Kategorie.Name.Replace("\"", "\"\""), item.Titel.Replace("\"", "\"\""), item.AnlageDatum, item.Erledigt));
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Opens the options dialog; changed render or language settings are only read by
		/// InitializeUserLanguage and InitializeGUI in the constructor.
		/// </summary>
		void mnuOptionen_Click(object sender, EventArgs e)
		{
			dlgOptionen dlg = new dlgOptionen();
			dlg.ShowDialog(this);
		}
		
		void mnuSync_Click(object sender, EventArgs e)
		{
			dlgJson dlg = new dlgJson();
			dlg.ShowDialog(this);
		}
	}
}
