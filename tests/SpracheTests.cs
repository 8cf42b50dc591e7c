/*
 * Checks that the Sprache setting picks the language of the main window's texts, read from the
 * File menu's caption; an unknown value falls back to German. The setting and the thread's UI
 * culture are restored in finally so later tests keep their language.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using SolviDor.Properties;
using Xunit;

namespace SolviDor.Tests
{
    public class SpracheTests
    {
        [Theory]
        [InlineData("English", "File")]
        [InlineData("Turkce", "Dosya")]
        [InlineData("Klingonisch", "Datei")]
        public void Sprache_BestimmtDieTexteDesHauptfensters(string sprache, string datei)
        {
            Datenbank.Neu();
            string vorher = Settings.Default.Sprache;
            CultureInfo kultur = Thread.CurrentThread.CurrentUICulture;
            try {
                Settings.Default.Sprache = sprache;
                using (var f = new frmMain()) {
                    Assert.Equal(datei, Privat.Feld<ToolStripMenuItem>(f, "mnuDatei").Text);
                }
            } finally {
                Settings.Default.Sprache = vorher;
                Thread.CurrentThread.CurrentUICulture = kultur;
            }
        }
    }
}
