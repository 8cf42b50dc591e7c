/*
 * Checks the main window's starting state on an empty store and a plain save-and-reload round trip
 * through Model.Instanz.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolviDor.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_LeereDatenbank_ZeigtHauptfensterMitNullZaehlern()
        {
            Datenbank.Neu();
            using (frmMain f = Haupt.Starten()) {
                // An empty store shows zero counters and an empty list.
                Assert.Equal("0 Notizen, 0 Kategorien, 0 Erledigt", Privat.Feld<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text);
                Assert.Empty(Privat.Feld<mListView>(f, "listView1").Items);
            }
        }

        [Fact]
        public void KategorieUndNotiz_UeberModelGespeichert_WerdenWiederGelesen()
        {
            Datenbank.Neu();
            Model.Instanz.AddObject(new Kategorie("Arbeit", Color.Red));
            // The category is fetched back from the model so that the note refers to the instance
            // AddObject stored.
            Kategorie kat = Model.Instanz.Kategorien.Single();
            Model.Instanz.AddObject(new Notiz { Kategorie = kat, Titel = "Einkaufen", Text = "Milch", Rtf_text = "", Prio = 2, ErledigtProzent = 40, AnlageDatum = new DateTime(2026, 12, 1, 10, 0, 0), FaelligAm = new DateTime(2026, 12, 24) });

            Datenbank.NeuLesen();
            Notiz n = Model.Instanz.Notizen.Single();
            Assert.Equal("Arbeit", n.Kategorie.Name);
            Assert.Equal(Color.Red.ToArgb(), n.Kategorie.Farbe.ToArgb());
            // Values left unset come back as defaults: not done despite 40 percent, a time of 0
            // and no start date.
            Assert.Equal(new object[] { "Einkaufen", "Milch", 2, 40, false, 0L }, new object[] { n.Titel, n.Text, n.Prio, n.ErledigtProzent, n.Erledigt, n.Zeit });
            Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 0), n.AnlageDatum);
            Assert.Equal(new DateTime(2026, 12, 24), n.FaelligAm);
            Assert.Null(n.BeginntAm);
        }
    }
}
