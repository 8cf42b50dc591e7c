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
        public static List<string> Beantworten(Action aktion, params Action<Form>[] antworten)
        {
            var gesehen = new List<string>();
            Exception fehler = null;
            var bekannt = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate {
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
            return c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Texte));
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

        public static IEnumerable<mToolStripButton> KategorieKnoepfe(frmMain f)
        {
            return Privat.Feld<ToolStrip>(f, "toolStrip2").Items.OfType<mToolStripButton>();
        }
    }
}
