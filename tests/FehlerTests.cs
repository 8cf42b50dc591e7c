/*
 * Checks that a note's time survives a fresh read of the database, and that new or renamed
 * categories show up in the list groups and the category toolbar, using the shared database,
 * main-window and dialog-answer helpers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolviDor.Tests
{
    /// <summary>
    /// Fehler, die im laufenden Programm falsche Ergebnisse gaben.
    /// </summary>
    public class FehlerTests
    {
        [Fact]
        public void Zeit_UeberDreieinhalbMinuten_WirdNachNeustartGelesen()
        {
            Datenbank.Neu();
            Notiz notiz = Datenbank.Notiz(Datenbank.Kategorie("Arbeit", Color.Red), "T");
            // Five minutes are 5 × 60 × 10,000,000 = 3,000,000,000 ticks, more than Int32.MaxValue
            // (2,147,483,647, about 3.58 minutes), so the test uses a value outside the 32-bit
            // range.
            long zeit = TimeSpan.FromMinutes(5).Ticks;
            notiz.Zeit = zeit;
            Model.Instanz.AddObject(notiz);

            // Clears the Model singleton, so the next Model.Instanz reads the notes back from
            // db.sqlite.
            Datenbank.NeuLesen();

            Assert.Equal(zeit, Model.Instanz.Notizen.Single().Zeit);
        }

        [Fact]
        public void KategorieUmbenannt_NotizenStehenUnterNeuemNamen()
        {
            Datenbank.Neu();
            Datenbank.Notiz(Datenbank.Kategorie("Alt", Color.Red), "T");
            using (frmMain f = Haupt.Starten()) {
                // Checking the only category button selects that category for the edit handler.
                Haupt.KategorieKnoepfe(f).Single().Checked = true;

                Dialoge.Beantworten(() => Privat.Klick(f, "mnuKategorieBearbeiten_Click"), Antworten.Kategorie("Neu", Color.Blue));

                Assert.Equal("Neu", Haupt.Liste(f).Items[0].Group.Header);
            }
        }

        [Fact]
        public void NeueKategorie_AusWerkzeugleisteUndNotizdialog_BekommtGruppeUndKnopf()
        {
            Datenbank.Neu();
            using (frmMain f = Haupt.Starten()) {
                Dialoge.Beantworten(() => Privat.Klick(f, "pbKategorieAdd_Click"), Antworten.Kategorie("Eins", Color.Red));
                Dialoge.Beantworten(() => Privat.Klick(f, "pbNeuNotiz_Click"), notiz => {
                    // The inner Beantworten answers the new-category dialog while the outer one
                    // waits with the note dialog. cbSchliessen is cleared, so the test closes the
                    // dialog itself after OK.
                    Dialoge.Beantworten(() => Privat.Klick(notiz, "pbNeueKategorie_Click"), dlg => {
                        Privat.Feld<CheckBox>(dlg, "cbSchliessen").Checked = false;
                        Antworten.Kategorie("Zwei", Color.Blue)(dlg);
                        dlg.Close();
                    });
                    // Index 1 is the category just added, Zwei, which the last check expects as
                    // the note's group.
                    Privat.Feld<ComboBox>(notiz, "cbKategorien").SelectedIndex = 1;
                    Privat.Klick(notiz, "pbOk_Click");
                });

                Assert.Equal(new[] { "Eins", "Zwei" }, Haupt.KategorieKnoepfe(f).Select(b => b.Text));
                Assert.Equal(new[] { "Eins", "Zwei" }, Haupt.Liste(f).Groups.Cast<ListViewGroup>().Select(g => g.Header));
                Assert.Equal("Zwei", Haupt.Liste(f).Items[0].Group.Header);
            }
        }
    }
}
