using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolviDor.Tests
{
    /// <summary>
    /// Gibt jedem Test eine frische db.sqlite (die ausgelieferte, leere) im Arbeitsverzeichnis und
    /// ein neues Model, das sie liest.
    /// </summary>
    static class Datenbank
    {
        /// <summary>
        /// Führt SQL auf der Datenbank des Tests aus; die Werte gehen als @p0, @p1, ... hinein.
        /// </summary>
        public static void Sql(string sql, params object[] werte)
        {
            using (var cn = new System.Data.SQLite.SQLiteConnection("Data Source=db.sqlite")) {
                cn.Open();
                using (var cmd = new System.Data.SQLite.SQLiteCommand(sql, cn)) {
                    for (int i = 0; i < werte.Length; i++) {
                        cmd.Parameters.AddWithValue("@p" + i, werte[i]);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Legt eine Kategorie über das Model an und gibt sie zurück.
        /// </summary>
        public static Kategorie Kategorie(string name, System.Drawing.Color farbe)
        {
            Model.Instanz.AddObject(new Kategorie(name, farbe));
            return Model.Instanz.Kategorien.Last();
        }

        /// <summary>
        /// Legt eine Notiz über das Model an und gibt sie zurück.
        /// </summary>
        public static Notiz Notiz(Kategorie kat, string titel, string text = "", bool erledigt = false, int prio = 2)
        {
            Model.Instanz.AddObject(new Notiz { Kategorie = kat, Titel = titel, Text = text, Rtf_text = "", Prio = prio, Erledigt = erledigt, AnlageDatum = DateTime.Now });
            return Model.Instanz.Notizen.Last();
        }

        public static string Neu()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "solvidor-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Datenbank).Assembly.Location), "db.sqlite"), Path.Combine(ordner, "db.sqlite"));
            Environment.CurrentDirectory = ordner;
            NeuLesen();
            return ordner;
        }

        /// <summary>
        /// Ein neues Model liest die Datenbank wie bei einem neuen Start.
        /// </summary>
        public static void NeuLesen()
        {
            typeof(Model).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }

    /// <summary>
    /// Zugriff auf die privaten Felder und Methoden der Formulare, wie sie ihre Handler nutzen.
    /// </summary>
    static class Privat
    {
        const BindingFlags Alle = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Feld<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, Alle).GetValue(obj);
        }

        public static object Aufruf(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethods(Alle).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(obj, args);
        }

        /// <summary>
        /// Ruft den Click-Handler name(sender, EventArgs.Empty) auf.
        /// </summary>
        public static void Klick(object obj, string name)
        {
            Aufruf(obj, name, null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Beantwortet modale Fenster (Dialoge, MessageBoxen), die während einer Aktion aufgehen: das
    /// n-te neue Fenster geht an die n-te Antwort, die es schließen muss.
    /// </summary>
    static class Dialoge
    {
        /// <summary>
        /// Nur der innerste Aufruf beantwortet neue Fenster, auch wenn eine Antwort selbst wieder
        /// Beantworten aufruft.
        /// </summary>
        static int tiefe;

        public static List<string> Beantworten(Action aktion, params Action<Form>[] antworten)
        {
            int ebene = ++tiefe;
            var gesehen = new List<string>();
            Exception fehler = null;
            var bekannt = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate {
                if (ebene != tiefe) {
                    return;
                }
                Form neu = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !bekannt.Contains(f) && f.Visible);
                if (neu == null) {
                    return;
                }
                bekannt.Add(neu);
                gesehen.Add(Texte(neu));
                try {
                    if (gesehen.Count <= antworten.Length) {
                        antworten[gesehen.Count - 1](neu);
                    } else {
                        neu.Close();
                    }
                } catch (Exception ex) {
                    // Ein Fehler in der Antwort schließt das Fenster und scheitert nach der Aktion.
                    fehler = fehler ?? ex;
                    neu.Close();
                }
            };
            timer.Start();
            try {
                aktion();
            } finally {
                tiefe--;
                timer.Stop();
                timer.Dispose();
            }
            if (fehler != null) {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(fehler).Throw();
            }
            Assert.True(gesehen.Count >= antworten.Length, "Es gingen weniger Fenster auf als erwartet: " + string.Join(" | ", gesehen));
            return gesehen;
        }

        /// <summary>
        /// Titel und alle Texte des Fensters, damit ein Test prüfen kann, was es zeigte.
        /// </summary>
        static string Texte(Control c)
        {
            // Monos MessageBox zeichnet ihren Text selbst, er steht in msgbox_text.
            object text = c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(c);
            return c.Text + " " + text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Texte));
        }

        /// <summary>
        /// Klickt den Knopf mit dem Text (MessageBox: "OK", "Yes", "No", "Cancel").
        /// </summary>
        public static void Knopf(Control c, string text)
        {
            Button b = Alle(c).OfType<Button>().First(k => k.Text.Replace("&", "") == text);
            b.PerformClick();
        }

        public static IEnumerable<Control> Alle(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Alle(k)));
        }
    }
}

namespace SolviDor.Tests
{
    /// <summary>
    /// Antworten für die Dialoge des Programms.
    /// </summary>
    static class Antworten
    {
        /// <summary>
        /// Füllt dlgKategorie oder dlgKategorieBearbeiten (Name, Farbe wie nach dem ColorDialog)
        /// und klickt OK.
        /// </summary>
        public static Action<Form> Kategorie(string name, System.Drawing.Color farbe)
        {
            return dlg => {
                Privat.Feld<TextBox>(dlg, "dfName").Text = name;
                mImageComboBox cb = Privat.Feld<mImageComboBox>(dlg, "cbFarbe");
                cb.Items.Add(new mImageComboItem("RGB", null, farbe, -1) { Tag = farbe });
                cb.SelectedIndex = cb.Items.Count - 1;
                Privat.Feld<Button>(dlg, "pbOk").PerformClick();
            };
        }

        public static Action<Form> Knopf(string text)
        {
            return dlg => Dialoge.Knopf(dlg, text);
        }

        /// <summary>
        /// Gibt im SaveFileDialog (unter Mono ein Formular) den Pfad ein und speichert.
        /// </summary>
        public static Action<Form> Datei(string pfad)
        {
            return dlg => {
                Dialoge.Alle(dlg).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pfad;
                Dialoge.Knopf(dlg, "Save");
            };
        }
    }

    /// <summary>
    /// Das Hauptfenster auf einer frischen Datenbank, geladen wie nach dem Start.
    /// </summary>
    static class Haupt
    {
        public static frmMain Starten()
        {
            var f = new frmMain();
            f.Show();
            Application.DoEvents();
            return f;
        }

        public static mListView Liste(frmMain f)
        {
            return Privat.Feld<mListView>(f, "listView1");
        }

        /// <summary>
        /// Die Titel der Notizen in der Liste, in ihrer Reihenfolge.
        /// </summary>
        public static string[] Titel(frmMain f)
        {
            return Liste(f).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        /// <summary>
        /// Wählt genau die Notizen mit diesen Titeln in der Liste aus.
        /// </summary>
        public static void Auswaehlen(frmMain f, params string[] titel)
        {
            foreach (ListViewItem i in Liste(f).Items) {
                i.Selected = titel.Contains(i.SubItems[1].Text);
            }
        }

        public static string Status(frmMain f)
        {
            return Privat.Feld<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text;
        }

        public static IEnumerable<mToolStripButton> KategorieKnoepfe(frmMain f)
        {
            return Privat.Feld<ToolStrip>(f, "toolStrip2").Items.OfType<mToolStripButton>();
        }
    }
}
