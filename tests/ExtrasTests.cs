/*
 * Drives the main window's menu handlers through reflection helpers and answers the windows they
 * open, then checks files, messages and settings. Each test begins with Datenbank.Neu, which
 * points the working directory at a fresh database copy. Tests that change Settings.Default put
 * the old values back in finally, since that instance is shared by all later tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolviDor.Properties;
using Xunit;

namespace SolviDor.Tests
{
    public class ExtrasTests
    {
        [Fact]
        public void Export_SchreibtAlleNotizenAlsCsv_AuchGefilterte()
        {
            string ordner = Datenbank.Neu();
            Kategorie kat = Datenbank.Kategorie("Arbeit", Color.Red);
            Notiz a = Datenbank.Notiz(kat, "Bericht", erledigt: true);
            Notiz b = Datenbank.Notiz(kat, "Zahnarzt");
            string datei = Path.Combine(ordner, "export.csv");
            using (frmMain f = Haupt.Starten()) {
                // Hides finished notes in the list before exporting, so the expected line for the
                // finished note Bericht shows that the export reads all notes, not the filtered
                // list.
                Privat.Feld<ToolStripMenuItem>(f, "mnuErledigteNichtAnz").PerformClick();
                Dialoge.Beantworten(() => Privat.Klick(f, "mnuExport_Click"), Antworten.Datei(datei));
            }

            // Expected format: a header, then one line per note in creation order. Every field is
            // in double quotes, the date is AnlageDatum in its default format, and Erledigt is
            // True or False.
            Assert.Equal(new[] {
                "\"ID\",\"Kategorie\",\"Titel\",\"Datum\",\"Erledigt\"",
                string.Format("\"{0}\",\"Arbeit\",\"Bericht\",\"{1}\",\"True\"", a.Id, a.AnlageDatum),
                string.Format("\"{0}\",\"Arbeit\",\"Zahnarzt\",\"{1}\",\"False\"", b.Id, b.AnlageDatum),
            }, File.ReadAllLines(datei));
        }

        [Fact]
        public void Backup_OhneDatenbankdateiNebenDemProgramm_Warnt()
        {
            // Die Tests laufen im Testhost: neben ihm liegt keine db.sqlite.
            Datenbank.Neu();
            using (frmMain f = Haupt.Starten()) {
                var meldung = Dialoge.Beantworten(() => Privat.Klick(f, "mnuBackup_Click"), Antworten.Knopf("OK"));

                Assert.Contains(strings.Meldung_Fehler901, meldung[0]);
                // The warning must name the db.sqlite path inside Application.StartupPath.
                Assert.Contains(Application.StartupPath + "\\db.sqlite", meldung[0]);
            }
        }

        [Fact]
        public void Optionen_OkSpeichertAlleEinstellungen_AbbrechenNichts()
        {
            Datenbank.Neu();
            Settings sett = Settings.Default;
            // Snapshot of every value the dialog writes, restored in finally.
            object[] vorher = { sett.Sprache, sett.MenuGui, sett.ToolbarGui, sett.KategorieGui, sett.NotizSchriftart, sett.NotizHervorheben, sett.AutomatischErledigt };
            try {
                using (frmMain f = Haupt.Starten()) {
                    Dialoge.Beantworten(() => Privat.Klick(f, "mnuOptionen_Click"), dlg => {
                        Privat.Feld<ComboBox>(dlg, "cbSprache").SelectedItem = "English";
                        Privat.Feld<ComboBox>(dlg, "cbMenuGui").SelectedItem = "System";
                        Privat.Feld<ComboBox>(dlg, "cbToolbarGui").SelectedItem = "Professional";
                        Privat.Feld<ComboBox>(dlg, "cbKategorieGui").SelectedItem = "";
                        Privat.Feld<CheckBox>(dlg, "cbHervorheben").Checked = true;
                        Privat.Feld<CheckBox>(dlg, "cbAutomatischErledigt").Checked = true;
                        // Confirms the FontDialog with OK, so a font is set and the later NotNull
                        // check holds.
                        Dialoge.Beantworten(Privat.Feld<Button>(dlg, "pbSchriftart").PerformClick, Antworten.Knopf("OK"));
                        // While the options dialog is open, a note dialog saves its own size. The
                        // OK that follows must keep it, which the NotizSize check after the dialog
                        // tests through a fresh Settings reading the saved file.
                        using (var notiz = new dlgNotiz()) {
                            notiz.Size = new Size(700, 500);
                            Privat.Klick(notiz, "mnuFensterSizeSpeichern_Click");
                        }
                        Privat.Feld<Button>(dlg, "pbOk").PerformClick();
                    });
                    // new Settings() reads the saved user.config, so this check and the Sprache
                    // check prove the values were written, not only held in Default.
                    Assert.Equal(new Size(700, 500), new Settings().NotizSize);
                    Assert.Equal(new object[] { "English", "System", "Professional", "", true, true }, new object[] { sett.Sprache, sett.MenuGui, sett.ToolbarGui, sett.KategorieGui, sett.NotizHervorheben, sett.AutomatischErledigt });
                    Assert.NotNull(sett.NotizSchriftart);
                    Assert.Equal("English", new Settings().Sprache);

                    Dialoge.Beantworten(() => Privat.Klick(f, "mnuOptionen_Click"), dlg => {
                        Privat.Feld<ComboBox>(dlg, "cbSprache").SelectedItem = "Turkce";
                        Privat.Feld<CheckBox>(dlg, "cbHervorheben").Checked = false;
                        Privat.Feld<Button>(dlg, "pbAbbrechen").PerformClick();
                    });
                    // Cancel leaves the values from the first round: English, with highlighting
                    // on.
                    Assert.Equal(new object[] { "English", true }, new object[] { sett.Sprache, sett.NotizHervorheben });
                }
            } finally {
                sett.Sprache = (string)vorher[0];
                sett.MenuGui = (string)vorher[1];
                sett.ToolbarGui = (string)vorher[2];
                sett.KategorieGui = (string)vorher[3];
                sett.NotizSchriftart = (Font)vorher[4];
                sett.NotizHervorheben = (bool)vorher[5];
                sett.AutomatischErledigt = (bool)vorher[6];
                // Size.Empty matches the "0, 0" default and so clears the size saved above.
                sett.NotizSize = Size.Empty;
                sett.Save();
            }
        }

        [Fact]
        public void Darstellung_LeerSystemProfessional_UnbekanntBleibtWieImDesigner()
        {
            Datenbank.Neu();
            Settings sett = Settings.Default;
            string[] vorher = { sett.MenuGui, sett.ToolbarGui, sett.KategorieGui };
            try {
                // These values are set without Save and still take effect, so frmMain takes them
                // from Default when it is built. System and Professional map to the render modes
                // of the same name, and "" maps to ManagerRenderMode.
                sett.MenuGui = "System";
                sett.ToolbarGui = "Professional";
                sett.KategorieGui = "";
                using (var f = new frmMain()) {
                    Assert.Equal(ToolStripRenderMode.System, Privat.Feld<MenuStrip>(f, "menuStrip1").RenderMode);
                    Assert.Equal(ToolStripRenderMode.Professional, Privat.Feld<ToolStrip>(f, "toolStrip1").RenderMode);
                    Assert.Equal(ToolStripRenderMode.ManagerRenderMode, Privat.Feld<ToolStrip>(f, "toolStrip2").RenderMode);
                }
                // An unknown name leaves the designer's mode, which is checked against a new
                // MenuStrip's default.
                sett.MenuGui = "Bunt";
                using (var f = new frmMain()) {
                    Assert.Equal(new MenuStrip().RenderMode, Privat.Feld<MenuStrip>(f, "menuStrip1").RenderMode);
                }
            } finally {
                sett.MenuGui = vorher[0];
                sett.ToolbarGui = vorher[1];
                sett.KategorieGui = vorher[2];
            }
        }

        [Fact]
        public void Ueber_ZeigtNameUndVersion()
        {
            Datenbank.Neu();
            using (frmMain f = Haupt.Starten()) {
                var fenster = Dialoge.Beantworten(() => Privat.Klick(f, "mnuAbout_Click"), Antworten.Knopf(strings.Ok));

                Assert.Contains(strings.SolviDor, fenster[0]);
                Assert.Contains("Version " + typeof(frmMain).Assembly.GetName().Version, fenster[0]);
            }
        }

        [Fact]
        public void Updates_OhneClickOnceInstallation_PassiertNichts()
        {
            Datenbank.Neu();
            using (frmMain f = Haupt.Starten()) {
                // No answers are given, so any window that opened would be closed and listed;
                // Assert.Empty checks that none opened.
                var fenster = Dialoge.Beantworten(() => Privat.Klick(f, "nachUpdatesSuchenToolStripMenuItem_Click"));

                Assert.Empty(fenster);
                Assert.Equal("Version x", Privat.Feld<Label>(f, "lblVersion").Text);
            }
        }

        [Fact]
        public void Traybar_VersteckenUndPerDoppelklickWiederholen()
        {
            Datenbank.Neu();
            using (frmMain f = Haupt.Starten()) {
                NotifyIcon tray = Privat.Feld<NotifyIcon>(f, "trayIcon");
                Privat.Klick(f, "mnuTraybar_Click");
                // The tray handler hides the form and shows the icon; a double click on the icon
                // reverses both.
                Assert.Equal(new[] { false, true }, new[] { f.Visible, tray.Visible });

                Privat.Klick(f, "trayIcon_DoubleClick");
                Assert.Equal(new[] { true, false }, new[] { f.Visible, tray.Visible });
            }
        }
    }
}
