/*
 * Drives the main window's category features end to end. Each test starts from an empty store with
 * Datenbank.Neu, adds rows directly, and opens frmMain. Private handlers are then called by name
 * through Privat, and each dialog that appears is answered through Dialoge.Beantworten. Answers
 * run in the order the dialogs open, and the returned list holds the texts of the message boxes it
 * answered. Results are checked in three places that must agree: Model.Instanz, the category
 * toolbar buttons and the note list.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolviDor.Properties;
using Xunit;

namespace SolviDor.Tests
{
    public class KategorieTests
    {
        [Fact]
        public void NeueKategorie_UeberDateiMenue_MitHilfeTooltip()
        {
            Datenbank.Neu();
            using (frmMain f = Haupt.Starten()) {
                string hilfe = null;
                Dialoge.Beantworten(() => Privat.Klick(f, "mnuNeuKategorie_Click"), dlg => {
                    // Read inside the callback because Antworten.Kategorie on the next line
                    // completes the dialog.
                    hilfe = Privat.Feld<ToolTip>(dlg, "tooltipHelp").GetToolTip(Privat.Feld<Button>(dlg, "pbHelp"));
                    Antworten.Kategorie("Arbeit", Color.Green)(dlg);
                });

                Assert.Equal(strings.Text_HilfeKat, hilfe);
                Kategorie kat = Model.Instanz.Kategorien.Single();
                // Colors are compared through ToArgb because Color equality also compares
                // named-color state, so a color rebuilt from an ARGB value does not equal
                // Color.Green.
                Assert.Equal(new object[] { "Arbeit", Color.Green.ToArgb() }, new object[] { kat.Name, kat.Farbe.ToArgb() });
                Assert.Equal("Arbeit", Haupt.KategorieKnoepfe(f).Single().Text);
            }
        }

        [Fact]
        public void NeueKategorie_PrueftNameDannFarbeDannFarbwert_UndBleibtOffenOhneHaken()
        {
            Datenbank.Neu();
            using (frmMain f = Haupt.Starten()) {
                var meldungen = new System.Collections.Generic.List<string>();
                Dialoge.Beantworten(() => Privat.Klick(f, "pbKategorieAdd_Click"), dlg => {
                    TextBox name = Privat.Feld<TextBox>(dlg, "dfName");
                    mImageComboBox farbe = Privat.Feld<mImageComboBox>(dlg, "cbFarbe");
                    Button ok = Privat.Feld<Button>(dlg, "pbOk");
                    // Adds an item of the test's own so that a selection exists which passes the
                    // name and selection checks but is rejected at the third check.
                    farbe.Items.Add(new mImageComboItem("ohne Farbe", null, Color.Black, -1));
                    farbe.SelectedIndex = 0;
                    // A name of only spaces fails the first check, giving meldungen[0].
                    name.Text = "   ";
                    meldungen.AddRange(Dialoge.Beantworten(ok.PerformClick, Antworten.Knopf("OK")));
                    name.Text = "Arbeit";
                    // A valid name with no selection (index -1) fails the color check, giving
                    // meldungen[1].
                    farbe.SelectedIndex = -1;
                    meldungen.AddRange(Dialoge.Beantworten(ok.PerformClick, Antworten.Knopf("OK")));
                    // Name and selection now pass, so the selected item's color value is checked
                    // and rejected, giving meldungen[2].
                    farbe.SelectedIndex = 0;
                    meldungen.AddRange(Dialoge.Beantworten(ok.PerformClick, Antworten.Knopf("OK")));
                    // None of the three rejected submits may store a category.
                    Assert.Empty(Model.Instanz.Kategorien);

                    // With the close box unchecked, a valid save keeps the dialog open and resets
                    // it for the next entry: the name is emptied and the color list is cleared.
                    Privat.Feld<CheckBox>(dlg, "cbSchliessen").Checked = false;
                    Antworten.Kategorie("Arbeit", Color.Red)(dlg);
                    Assert.True(dlg.Visible);
                    Assert.Equal("", name.Text);
                    Assert.Empty(farbe.Items);
                    // Closed here because the save above left the dialog open.
                    dlg.Close();
                });

                Assert.Equal(3, meldungen.Count);
                Assert.Contains(string.Format(strings.Meldung_feldNameUngultig, strings.Name), meldungen[0]);
                Assert.Contains(string.Format(strings.Meldung_feldFarbeUngultig, strings.Farbe), meldungen[1]);
                Assert.Contains(string.Format(strings.Meldung_Fehler12, strings.Farbe), meldungen[2]);
                Assert.Equal("Arbeit", Model.Instanz.Kategorien.Single().Name);
                Assert.Equal("Arbeit", Haupt.KategorieKnoepfe(f).Single().Text);
                // The new category also shows up as a group header in the note list, even though
                // it has no notes.
                Assert.Equal("Arbeit", Haupt.Liste(f).Groups.Cast<ListViewGroup>().Single().Header);
            }
        }

        [Fact]
        public void KategorieBearbeiten_NurMitGenauEinerMarkierten_LeererNameWirdAbgelehnt()
        {
            Datenbank.Neu();
            Datenbank.Kategorie("Eins", Color.Red);
            Datenbank.Kategorie("Zwei", Color.Blue);
            using (frmMain f = Haupt.Starten()) {
                // With no button checked, the edit handler only shows the hint message.
                var meldung = Dialoge.Beantworten(() => Privat.Klick(f, "mnuKategorieBearbeiten_Click"), Antworten.Knopf("OK"));
                Assert.Contains(strings.Meldung_keineKategorieMarkiert, meldung[0]);
                foreach (var b in Haupt.KategorieKnoepfe(f)) {
                    b.Checked = true;
                }
                // Checking both buttons gets the same hint, so editing needs exactly one marked
                // category.
                meldung = Dialoge.Beantworten(() => Privat.Klick(f, "mnuKategorieBearbeiten_Click"), Antworten.Knopf("OK"));
                Assert.Contains(strings.Meldung_keineKategorieMarkiert, meldung[0]);

                Haupt.KategorieKnoepfe(f).Last().Checked = true;
                // The dialog that opens here edits Zwei, which the assertions below show renamed
                // to Drei with the green color.
                Dialoge.Beantworten(() => Privat.Klick(f, "mnuKategorieBearbeiten_Click"), dlg => {
                    Privat.Feld<TextBox>(dlg, "dfName").Text = " ";
                    // meldung is reassigned inside the callback, so the check after the outer call
                    // sees this message; a blank name is refused and the dialog stays visible.
                    meldung = Dialoge.Beantworten(Privat.Feld<Button>(dlg, "pbOk").PerformClick, Antworten.Knopf("OK"));
                    Assert.True(dlg.Visible);
                    Antworten.Kategorie("Drei", Color.Green)(dlg);
                });

                Assert.Contains("Felder ausfüllen!", meldung[0]);
                // The edited category keeps its place after Eins.
                Assert.Equal(new[] { "Eins", "Drei" }, Model.Instanz.Kategorien.Select(k => k.Name));
                Assert.Equal(Color.Green.ToArgb(), Model.Instanz.Kategorien[1].Farbe.ToArgb());
            }
        }

        [Fact]
        public void KategorieLoeschen_EineMitNotizenNachRueckfrage_MehrereAufEinmal_KeineMitMeldung()
        {
            Datenbank.Neu();
            Kategorie eins = Datenbank.Kategorie("Eins", Color.Red);
            Kategorie zwei = Datenbank.Kategorie("Zwei", Color.Blue);
            Kategorie drei = Datenbank.Kategorie("Drei", Color.Green);
            Datenbank.Notiz(eins, "A");
            Datenbank.Notiz(zwei, "B");
            Datenbank.Notiz(drei, "C");
            using (frmMain f = Haupt.Starten()) {
                var meldung = Dialoge.Beantworten(() => Privat.Klick(f, "mnuKategorieLoeschen_Click"), Antworten.Knopf("OK"));
                Assert.Contains(strings.Meldung_keineKategorieMarkiert, meldung[0]);

                Haupt.KategorieKnoepfe(f).First().Checked = true;
                // Eins has a note, so deleting it asks first; answering No leaves all three
                // categories.
                meldung = Dialoge.Beantworten(() => Privat.Klick(f, "mnuKategorieLoeschen_Click"), Antworten.Knopf("No"));
                Assert.Contains(strings.Meldung_kategorieMitNotizenLoeschen, meldung[0]);
                Assert.Equal(3, Model.Instanz.Kategorien.Count);

                // Answering Yes removes the category together with its note A, leaving B and C.
                Dialoge.Beantworten(() => Privat.Klick(f, "mnuKategorieLoeschen_Click"), Antworten.Knopf("Yes"));
                Assert.Equal(new[] { "B", "C" }, Model.Instanz.Notizen.Select(n => n.Titel));

                foreach (var b in Haupt.KategorieKnoepfe(f)) {
                    b.Checked = true;
                }
                // Deleting all remaining checked categories asks once, not once per category, and
                // removes their notes as well.
                meldung = Dialoge.Beantworten(() => Privat.Klick(f, "mnuKategorieLoeschen_Click"), Antworten.Knopf("Yes"));

                Assert.Single(meldung);
                Assert.Empty(Model.Instanz.Kategorien);
                Assert.Empty(Model.Instanz.Notizen);
                Assert.Empty(Haupt.KategorieKnoepfe(f));
                Assert.Equal("0 Notizen, 0 Kategorien, 0 Erledigt", Haupt.Status(f));
            }
        }

        [Fact]
        public void KategorieKnoepfe_FilternDieListe_KeinerHeisstAlle()
        {
            Datenbank.Neu();
            Kategorie eins = Datenbank.Kategorie("Eins", Color.Red);
            Kategorie zwei = Datenbank.Kategorie("Zwei", Color.Blue);
            Datenbank.Notiz(eins, "A");
            Datenbank.Notiz(zwei, "B");
            using (frmMain f = Haupt.Starten()) {
                mToolStripButton knopf = Haupt.KategorieKnoepfe(f).Last();
                // A click toggles the button; while it is checked only that category's notes show,
                // here B of Zwei.
                knopf.PerformClick();
                Assert.Equal(new[] { "B" }, Haupt.Titel(f));

                // A second click unchecks it again, and with no button checked all notes show.
                knopf.PerformClick();
                Assert.Equal(new[] { "A", "B" }, Haupt.Titel(f));
            }
        }
    }
}
