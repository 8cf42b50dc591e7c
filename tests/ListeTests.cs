/*
 * Checks how frmMain builds and filters its note list using the three-note fixture from
 * MitNotizen. Covered are hiding done notes, quick search, category buttons, sorting, grouping and
 * the per-note timer. Each step calls private handlers by name, and Haupt.Titel and Haupt.Status
 * then read back the visible titles and the status line. Filters stay active together, so a later
 * step in a test sees the filters set by earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolviDor.Properties;
using Xunit;

namespace SolviDor.Tests
{
    public class ListeTests
    {
        /// <summary>
        /// Fixture: Milch is the only done note, the priorities are 1, 2 and 3, and the word milch
        /// is in the title of Milch but, in upper case, only in the text of Zahnarzt.
        /// </summary>
        static frmMain MitNotizen()
        {
            Datenbank.Neu();
            Kategorie arbeit = Datenbank.Kategorie("Arbeit", Color.Red);
            Kategorie privat = Datenbank.Kategorie("Privat", Color.Blue);
            Datenbank.Notiz(arbeit, "Bericht", "Entwurf bis Freitag", prio: 1);
            Datenbank.Notiz(privat, "Milch", "Einkaufen gehen", erledigt: true, prio: 3);
            Datenbank.Notiz(privat, "Zahnarzt", "Termin wegen MILCHzahn", prio: 2);
            return Haupt.Starten();
        }

        [Fact]
        public void ErledigteAusblenden_ImAnsichtMenue()
        {
            using (frmMain f = MitNotizen()) {
                ToolStripMenuItem menue = Privat.Feld<ToolStripMenuItem>(f, "mnuErledigteNichtAnz");
                // Each click toggles hiding done notes: the first click drops Milch, the second
                // brings all three back.
                menue.PerformClick();
                Assert.Equal(new[] { "Bericht", "Zahnarzt" }, Haupt.Titel(f));

                menue.PerformClick();
                Assert.Equal(3, Haupt.Titel(f).Length);
            }
        }

        [Fact]
        public void Schnellsuche_MitEnter_SuchtNurImTextOhneGrossKlein()
        {
            using (frmMain f = MitNotizen()) {
                ToolStripTextBox suche = Privat.Feld<ToolStripTextBox>(f, "dfSchnellsuche");
                suche.Text = "milch";
                // Any key other than Enter leaves the list unfiltered.
                Privat.Aufruf(f, "dfSchnellsuche_KeyPress", null, new KeyPressEventArgs('x'));
                Assert.Equal(3, Haupt.Titel(f).Length);

                // Enter runs the search: "milch" matches MILCHzahn in the text of Zahnarzt
                // regardless of case, while the note titled Milch is not found because its text
                // lacks the word.
                Privat.Aufruf(f, "dfSchnellsuche_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal(new[] { "Zahnarzt" }, Haupt.Titel(f));
            }
        }

        [Fact]
        public void Laden_PlatzhalterIstKeineSuche_FilterWirkenZusammen_StatusZaehlt()
        {
            using (frmMain f = MitNotizen()) {
                ToolStripTextBox suche = Privat.Feld<ToolStripTextBox>(f, "dfSchnellsuche");
                Assert.Equal("3 Notizen, 2 Kategorien, 1 Erledigt", Haupt.Status(f));

                // Entering the field clears the placeholder and leaving it puts
                // strings.Schnellsuche back; loading with the placeholder as text still shows all
                // three notes.
                Privat.Klick(f, "dfSchnellsuche_Enter");
                Assert.Equal("", suche.Text);
                Privat.Klick(f, "dfSchnellsuche_Leave");
                Assert.Equal(strings.Schnellsuche, suche.Text);
                Privat.Klick(f, "mnuLaden_Click");
                Assert.Equal(3, Haupt.Titel(f).Length);

                // Checking Privat limits the list to its two notes, and the status counts follow
                // the visible rows, not the whole store.
                Haupt.KategorieKnoepfe(f).Last().Checked = true;
                Privat.Klick(f, "mnuLaden_Click");
                Assert.Equal(new[] { "Milch", "Zahnarzt" }, Haupt.Titel(f));
                Assert.Equal("2 Notizen, 1 Kategorien, 1 Erledigt", Haupt.Status(f));

                // Hiding done notes on top of that leaves only Zahnarzt: 1 note, 1 category, 0
                // done.
                Privat.Feld<ToolStripMenuItem>(f, "mnuErledigteNichtAnz").PerformClick();
                Assert.Equal("1 Notizen, 1 Kategorien, 0 Erledigt", Haupt.Status(f));

                // Entwurf only matches Bericht, which the Privat button already filters out, so
                // the filters combine and nothing is left.
                suche.Text = "Entwurf";
                Privat.Klick(f, "mnuLaden_Click");
                Assert.Equal("0 Notizen, 0 Kategorien, 0 Erledigt", Haupt.Status(f));
            }
        }

        [Fact]
        public void Timer_StartenStoppen_ZeitWirdAddiertUndAngezeigt_ZweiterStartTutNichts()
        {
            using (frmMain f = MitNotizen()) {
                // Running stopwatches are kept in this private dictionary, one entry per running
                // timer.
                var alle = Privat.Feld<Dictionary<int, Stopwatch>>(f, "AlleTimer");
                Haupt.Auswaehlen(f, "Bericht");
                Privat.Klick(f, "pbStartTime_Click");
                Stopwatch uhr = alle.Values.Single();
                // A second start for the same note keeps the existing stopwatch rather than
                // replacing it.
                Privat.Klick(f, "mnuTimerStart_Click");
                Assert.Same(uhr, alle.Values.Single());
                Assert.False(Privat.Feld<ToolStripButton>(f, "pbStartTime").Enabled);

                System.Threading.Thread.Sleep(1100);
                // After about 1.1 s, stopping removes the stopwatch and adds the elapsed time to
                // the note.
                Privat.Klick(f, "pbStopTime_Click");

                Assert.Empty(alle);
                // Column 6 shows whole seconds, so 1.1 s reads 00:00:01; the stored value is in
                // ticks, with 1.1 s = 11,000,000 ticks as the lower bound and 2 s leaving room for
                // slow runs.
                Assert.Equal("00:00:01", Haupt.Liste(f).Items[0].SubItems[6].Text);
                Assert.Same(Haupt.Liste(f).SelectedItems[0], Haupt.Liste(f).FocusedItem);
                Datenbank.NeuLesen();
                long zeit = Model.Instanz.Notizen.First().Zeit;
                Assert.InRange(zeit, TimeSpan.FromSeconds(1.1).Ticks, TimeSpan.FromSeconds(2).Ticks);
            }
        }

        [Fact]
        public void Spaltenkopf_SortiertAufsteigend_NochmalAbsteigend_AndereSpalteWiederAufsteigend()
        {
            using (frmMain f = MitNotizen()) {
                // The first click on a column sorts ascending, the second on the same column sorts
                // descending.
                Privat.Aufruf(f, "listView1_ColumnClick", null, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "Bericht", "Milch", "Zahnarzt" }, Haupt.Titel(f));

                Privat.Aufruf(f, "listView1_ColumnClick", null, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "Zahnarzt", "Milch", "Bericht" }, Haupt.Titel(f));

                // A different column starts ascending again; the expected order matches the
                // fixture's priorities 1, 2 and 3.
                Privat.Aufruf(f, "listView1_ColumnClick", null, new ColumnClickEventArgs(2));
                Assert.Equal(new[] { "Bericht", "Zahnarzt", "Milch" }, Haupt.Titel(f));
            }
        }

        [Fact]
        public void Gruppierung_EinUndAus_AufUndZuklappenLaeuftDurch()
        {
            using (frmMain f = MitNotizen()) {
                mListView liste = Haupt.Liste(f);
                // With groups on, each row sits in its category's group.
                Assert.Equal(new[] { "Arbeit", "Privat", "Privat" }, liste.Items.Cast<ListViewItem>().Select(i => i.Group.Header));

                Privat.Klick(f, "pbGruppieren_Click");
                Assert.False(liste.ShowGroups);
                Privat.Klick(f, "pbGruppieren_Click");
                Assert.True(liste.ShowGroups);

                // The expand and collapse handlers only have to run without error, and both groups
                // remain.
                foreach (string handler in new[] { "pbGruppenExpand_Click", "pbGruppenMin_Click", "aufklappenToolStripMenuItem_Click", "zuklappenToolStripMenuItem_Click" }) {
                    Privat.Klick(f, handler);
                }
                Assert.Equal(2, liste.Groups.Count);
            }
        }

        [Fact]
        public void Laden_ZeigtNeueNotizen_Beenden_SchliesstDasFenster()
        {
            using (frmMain f = MitNotizen()) {
                // A note added straight to the store is not shown until the load handler runs.
                Datenbank.Notiz(Model.Instanz.Kategorien[0], "Neu");
                Privat.Klick(f, "mnuLaden_Click");
                Assert.Contains("Neu", Haupt.Titel(f));

                Privat.Klick(f, "mnuBeenden_Click");
                // Lets pending window messages be handled before visibility is checked.
                Application.DoEvents();
                Assert.False(f.Visible);
            }
        }
    }
}
