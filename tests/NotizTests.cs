/*
 * Exercises the note dialog dlgNotiz both through the main window and on its own. The tests cover
 * creating, editing, deleting and toggling notes, how stored values map to the dialog's controls,
 * the saved window size and the mail action. Tests that change Settings.Default restore the old
 * value in finally, because those settings are shared across tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolviDor.Properties;
using Xunit;

namespace SolviDor.Tests
{
    public class NotizTests
    {
        [Fact]
        public void NeueNotiz_PerEinfg_OhneKategorieErstEineAnlegen_SpeichertAlleFelder()
        {
            Datenbank.Neu();
            using (frmMain f = Haupt.Starten()) {
                // Insert on an empty store first asks to create a category; the answers run in
                // order: Yes, then the category dialog, then the note dialog.
                var fenster = Dialoge.Beantworten(() => Privat.Aufruf(f, "listView1_KeyDown", null, new KeyEventArgs(Keys.Insert)),
                    Antworten.Knopf("Yes"),
                    Antworten.Kategorie("Arbeit", Color.Red),
                    dlg => {
                        Privat.Feld<TextBox>(dlg, "dfTitel").Text = "Bericht";
                        Privat.Feld<TextBox>(dlg, "dfText").Text = "Entwurf";
                        // Priority index 0 is stored as Prio 1.
                        Privat.Feld<mImageComboBox>(dlg, "cbPrio").SelectedIndex = 0;
                        Privat.Feld<NumericUpDown>(dlg, "nuProzentErledigt").Value = 30;
                        // An unchecked box means a start date is set, taken from the picker below.
                        Privat.Feld<CheckBox>(dlg, "cbBeginntAm").Checked = false;
                        Privat.Feld<DateTimePicker>(dlg, "dtBeginntAm").Value = new DateTime(2026, 12, 20);
                        Privat.Feld<RichTextBox>(dlg, "dfRtfText").Text = "fett";
                        // Marking done by hand stores Erledigt as true although only 30 percent is
                        // entered.
                        Privat.Feld<ToolStripButton>(dlg, "pbErledigt").Checked = true;
                        Privat.Feld<Button>(dlg, "pbOk").PerformClick();
                    });

                Assert.Contains(strings.Meldung_keineKategorieErstellt, fenster[0]);
                Datenbank.NeuLesen();
                Notiz n = Model.Instanz.Notizen.Single();
                // BeginntAm is compared by date only, and FaelligAm comes back null because
                // nothing set it.
                Assert.Equal(new object[] { "Arbeit", "Bericht", "Entwurf", 1, 30, true, new DateTime(2026, 12, 20), null },
                             new object[] { n.Kategorie.Name, n.Titel, n.Text, n.Prio, n.ErledigtProzent, n.Erledigt, n.BeginntAm.Value.Date, n.FaelligAm });
                // Rtf_text holds RTF markup around the text, so only containment is checked.
                Assert.Contains("fett", n.Rtf_text);
                Assert.Equal(new[] { "Bericht" }, Haupt.Titel(f));
            }
        }

        [Fact]
        public void NotizBearbeiten_PerDoppelklick_ZeigtUndSpeichertDieWerte()
        {
            Datenbank.Neu();
            Kategorie kat = Datenbank.Kategorie("Arbeit", Color.Red);
            Datenbank.Kategorie("Privat", Color.Blue);
            Datenbank.Notiz(kat, "Alt", "Text");
            using (frmMain f = Haupt.Starten()) {
                Haupt.Auswaehlen(f, "Alt");
                Dialoge.Beantworten(() => Privat.Aufruf(f, "listView1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)), dlg => {
                    Assert.Equal("Text", Privat.Feld<TextBox>(dlg, "dfText").Text);
                    // The category box's text starts with the current category's name.
                    Assert.StartsWith("Arbeit", Privat.Feld<mImageComboBox>(dlg, "cbKategorien").Text);
                    Privat.Feld<TextBox>(dlg, "dfTitel").Text = "Neu";
                    // Index 1 picks Privat, the second category.
                    Privat.Feld<mImageComboBox>(dlg, "cbKategorien").SelectedIndex = 1;
                    Privat.Klick(dlg, "pbSpeichernUndSchliessen_Click");
                });

                Datenbank.NeuLesen();
                Notiz n = Model.Instanz.Notizen.Single();
                Assert.Equal(new[] { "Neu", "Privat" }, new[] { n.Titel, n.Kategorie.Name });
                Assert.Equal(new[] { "Neu" }, Haupt.Titel(f));
            }
        }

        [Fact]
        public void NotizenLoeschen_MehrereAusDerListe_EineAusDemDialog()
        {
            Datenbank.Neu();
            Kategorie kat = Datenbank.Kategorie("Arbeit", Color.Red);
            Datenbank.Notiz(kat, "A");
            Datenbank.Notiz(kat, "B");
            Datenbank.Notiz(kat, "C");
            using (frmMain f = Haupt.Starten()) {
                // Several selected rows are deleted in one click.
                Haupt.Auswaehlen(f, "A", "C");
                Privat.Klick(f, "pbDeleteNotiz_Click");
                Assert.Equal(new[] { "B" }, Haupt.Titel(f));

                Haupt.Auswaehlen(f, "B");
                // Deleting from the opened dialog removes the note from the list and from the
                // store.
                Dialoge.Beantworten(() => Privat.Klick(f, "mnuNotizBearbeiten_Click"), dlg => Privat.Klick(dlg, "pbNotizloschen_Click"));

                Assert.Empty(Haupt.Titel(f));
                Datenbank.NeuLesen();
                Assert.Empty(Model.Instanz.Notizen);
            }
        }

        [Fact]
        public void Erledigt_SchaltetJedeMarkierteNotizUm()
        {
            Datenbank.Neu();
            Kategorie kat = Datenbank.Kategorie("Arbeit", Color.Red);
            Datenbank.Notiz(kat, "A", erledigt: true);
            Datenbank.Notiz(kat, "B");
            using (frmMain f = Haupt.Starten()) {
                Haupt.Auswaehlen(f, "A", "B");
                // Each selected note is flipped on its own: A goes from done to not done and B
                // goes the other way.
                Privat.Klick(f, "pbErledigt_Click");
                Assert.Equal(new[] { false, true }, Model.Instanz.Notizen.Select(n => n.Erledigt));
                // The row image follows the state: 1 for not done and 0 for done.
                Assert.Equal(new[] { 1, 0 }, Haupt.Liste(f).Items.Cast<ListViewItem>().Select(i => i.ImageIndex));

                Haupt.Auswaehlen(f, "B");
                Privat.Klick(f, "mnuErledigtm_Click");
                Assert.Equal(new[] { false, false }, Model.Instanz.Notizen.Select(n => n.Erledigt));
            }
        }

        [Fact]
        public void NotizDialog_KeinDatumKaestchen_PrioritaetsIndex_AutomatischErledigt()
        {
            Datenbank.Neu();
            Kategorie kat = Datenbank.Kategorie("Arbeit", Color.Red);
            Notiz notiz = Datenbank.Notiz(kat, "A", prio: 3);
            // Set only in memory; the dialog reads it from the object passed in.
            notiz.BeginntAm = new DateTime(2026, 12, 1);
            bool vorher = Settings.Default.AutomatischErledigt;
            try {
                foreach (bool automatisch in new[] { false, true }) {
                    Settings.Default.AutomatischErledigt = automatisch;
                    using (var dlg = new dlgNotiz(notiz)) {
                        dlg.Show();
                        // A set start date leaves the no-date box unchecked with its picker
                        // enabled, while the missing due date checks its box and disables that
                        // picker.
                        Assert.False(Privat.Feld<CheckBox>(dlg, "cbBeginntAm").Checked);
                        Assert.True(Privat.Feld<DateTimePicker>(dlg, "dtBeginntAm").Enabled);
                        Assert.Equal(new DateTime(2026, 12, 1), Privat.Feld<DateTimePicker>(dlg, "dtBeginntAm").Value.Date);
                        Assert.True(Privat.Feld<CheckBox>(dlg, "cbFaelligAm").Checked);
                        Assert.False(Privat.Feld<DateTimePicker>(dlg, "dtFaelligAm").Enabled);
                        // Prio 3 shows as index 2, one below the priority.
                        Assert.Equal(2, Privat.Feld<mImageComboBox>(dlg, "cbPrio").SelectedIndex);

                        // Reaching 100 percent marks the note done only when AutomatischErledigt
                        // is on.
                        Privat.Feld<NumericUpDown>(dlg, "nuProzentErledigt").Value = 100;
                        Assert.Equal(automatisch, Privat.Feld<ToolStripButton>(dlg, "pbErledigt").Checked);
                    }
                }
            } finally {
                Settings.Default.AutomatischErledigt = vorher;
            }
        }

        [Fact]
        public void NotizDialog_FenstergroesseSpeichernUndZuruecksetzen()
        {
            Datenbank.Neu();
            Datenbank.Kategorie("Arbeit", Color.Red);
            try {
                using (var dlg = new dlgNotiz()) {
                    dlg.Size = new Size(700, 500);
                    // The menu saves the current size so the next dialog opens with it; after a
                    // reset the next dialog gets the size the test expects as the default.
                    Privat.Klick(dlg, "mnuFensterSizeSpeichern_Click");
                }
                using (var dlg = new dlgNotiz()) {
                    Assert.Equal(new Size(700, 500), dlg.Size);
                    Privat.Klick(dlg, "mnuFensterSizeReset_Click");
                }
                using (var dlg = new dlgNotiz()) {
                    Assert.Equal(new Size(621, 414), dlg.Size);
                }
            } finally {
                // Stores an empty size so a saved size does not carry over to later runs.
                var sett = new Settings();
                sett.NotizSize = Size.Empty;
                sett.Save();
            }
        }

        [Fact]
        public void Mail_NurMitTitelOderText_GehtDerLinkAnDasSystem()
        {
            // Mono kann einen mailto:-Link nicht öffnen; Process.Start wirft dann Win32Exception.
            Datenbank.Neu();
            Datenbank.Kategorie("Arbeit", Color.Red);
            using (var dlg = new dlgNotiz()) {
                // With no title and no text, the click returns without trying to open a mail link.
                Privat.Klick(dlg, "pbMailTo_Click");

                Privat.Feld<TextBox>(dlg, "dfTitel").Text = "Einkauf heute";
                // Privat.Klick calls the handler by reflection, so the exception from starting the
                // link arrives wrapped in TargetInvocationException.
                var ex = Assert.Throws<System.Reflection.TargetInvocationException>(() => Privat.Klick(dlg, "pbMailTo_Click"));
                Assert.IsType<System.ComponentModel.Win32Exception>(ex.InnerException);
            }
        }
    }
}
