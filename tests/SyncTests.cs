/*
 * Counts one account's notes in the sync stub data, then starts the app on a new database, opens
 * the sync dialog from the menu and checks that its label reports that count.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SolviDor.Tests
{
    /// <summary>
    /// Braucht den Ersatz der Sync-API aus stubs/sync (README, .ci/run).
    /// </summary>
    public class SyncTests
    {
        [Fact]
        public void Sync_ZeigtDieZahlDerNotizenDesKontos()
        {
            // Four parent steps from the test assembly folder lead to the stub data file.
            string daten = Path.Combine(Path.GetDirectoryName(typeof(SyncTests).Assembly.Location), "..", "..", "..", "..", "stubs", "sync", "daten.json");
            // Single fails the test if that account is missing or listed twice.
            int anzahl = JObject.Parse(File.ReadAllText(daten))["konten"].Single(k => (string)k["email"] == "nutzer@sync.example")["notizen"].Count();

            Datenbank.Neu();
            using (var f = Haupt.Starten()) {
                Dialoge.Beantworten(() => Privat.Klick(f, "mnuSync_Click"), dlg => {
                    Privat.Klick(dlg, "button1_Click");
                    Assert.Equal(anzahl + " Notizen gefunden, wollen Sie die Notizen herunterladen?", Privat.Feld<Label>(dlg, "label1").Text);
                    // Closing the dialog ends the callback's work.
                    dlg.Close();
                });
            }
        }
    }
}
