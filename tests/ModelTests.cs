/*
 * Tests Model.Instanz against the database directly. It covers how AddObject chooses between
 * insert and update, how DeleteObject handles a batch that fails partway, and how reading fills
 * notes from raw rows. Rows are written with Datenbank.Sql, whose @p0, @p1 … placeholders take the
 * following arguments in order. Datenbank.NeuLesen reloads the model so the assertions see what
 * was stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace SolviDor.Tests
{
    public class ModelTests
    {
        [Fact]
        public void AddObject_IdNullFuegtEin_SonstWirdAktualisiert()
        {
            Datenbank.Neu();
            Kategorie kat = Datenbank.Kategorie("Alt", Color.Red);
            // The category already has an Id, so AddObject updates it.
            DateTime erstellt = kat.Erstelldatum;
            kat.Name = "Neu";
            kat.Erstelldatum = erstellt.AddDays(-3);
            Model.Instanz.AddObject(kat);
            Notiz notiz = Datenbank.Notiz(kat, "A");
            notiz.Titel = "B";
            notiz.AnlageDatum = notiz.AnlageDatum.AddDays(-3);
            Model.Instanz.AddObject(notiz);

            // After the reload the new name and title are kept but the backdated creation dates
            // are not, so an update leaves those as stored.
            Datenbank.NeuLesen();
            Assert.Equal("Neu", Model.Instanz.Kategorien.Single().Name);
            Assert.Equal(erstellt, Model.Instanz.Kategorien.Single().Erstelldatum);
            Assert.Equal("B", Model.Instanz.Notizen.Single().Titel);
            Assert.NotEqual(notiz.AnlageDatum, Model.Instanz.Notizen.Single().AnlageDatum);
        }

        [Fact]
        public void LoeschenMehrerer_InEinerTransaktion_NeuGeladenNurBeiErfolg()
        {
            Datenbank.Neu();
            Kategorie kat = Datenbank.Kategorie("Arbeit", Color.Red);
            List<Notiz> alle = new[] { "A", "B", "C" }.Select(t => Datenbank.Notiz(kat, t)).ToList();
            // Ein Trigger (ohne Parameter) lässt das Löschen von B scheitern, nachdem A schon gelöscht ist.
            Datenbank.Sql("create trigger nicht_b before delete on note when old.titel = 'B' begin select raise(abort, 'gesperrt'); end");

            string einfuegen = "insert into note (category, titel, text, rtf_text, priority, done_percent, completed, timer, creation_date) values (@p0, @p1, '', '', 1, 0, 0, 0, @p2)";
            // Daneben is written past the model, so it only appears once the model reloads.
            Datenbank.Sql(einfuegen, kat.Id, "Daneben", DateTime.Now);

            // The delete fails at B, the model's list stays A, B, C, and Daneben is absent, so no
            // reload took place.
            Model.Instanz.DeleteObject(alle);
            Assert.Equal(new[] { "A", "B", "C" }, Model.Instanz.Notizen.Select(n => n.Titel));
            Datenbank.NeuLesen();
            // A is still stored although it was deleted before B failed, so the whole batch was
            // rolled back.
            Assert.Equal(new[] { "A", "B", "C", "Daneben" }, Model.Instanz.Notizen.Select(n => n.Titel));

            Datenbank.Sql("drop trigger nicht_b");
            Datenbank.Sql(einfuegen, kat.Id, "Spaet", DateTime.Now);
            // Without the trigger the delete succeeds and the model reloads, which brings in both
            // rows added outside it.
            Model.Instanz.DeleteObject(alle);
            Assert.Equal(new[] { "Daneben", "Spaet" }, Model.Instanz.Notizen.Select(n => n.Titel));
        }

        [Fact]
        public void Fill_LiestNullUndFlags_NotizOhneKategorie()
        {
            Datenbank.Neu();
            Kategorie kat = Datenbank.Kategorie("Arbeit", Color.Red);
            string sql = "insert into note (category, titel, text, rtf_text, priority, done_percent, completed, timer, creation_date, start_date, due_date) values (@p0, @p1, '', '', 1, @p2, @p3, 0, @p4, @p5, @p6)";
            // Leer has a NULL percentage, completed 2 and no dates; Voll has 60, completed 1 and
            // both dates; Waise points at a category id that has no row.
            Datenbank.Sql(sql, kat.Id, "Leer", null, 2, DateTime.Now, null, null);
            Datenbank.Sql(sql, kat.Id, "Voll", 60, 1, DateTime.Now, new DateTime(2026, 12, 1), new DateTime(2026, 12, 24, 18, 30, 0));
            Datenbank.Sql(sql, kat.Id + 1, "Waise", 0, 0, DateTime.Now, null, null);

            Datenbank.NeuLesen();
            Notiz leer = Model.Instanz.Notizen[0], voll = Model.Instanz.Notizen[1], waise = Model.Instanz.Notizen[2];
            // A NULL percentage reads as 0; completed 2 reads as not done, while 1 reads as done.
            Assert.Equal(new object[] { 0, false, null, null }, new object[] { leer.ErledigtProzent, leer.Erledigt, leer.BeginntAm, leer.FaelligAm });
            Assert.Equal(new object[] { 60, true, new DateTime(2026, 12, 1), new DateTime(2026, 12, 24, 18, 30, 0) }, new object[] { voll.ErledigtProzent, voll.Erledigt, voll.BeginntAm, voll.FaelligAm });
            // A note whose category id has no match is loaded with a null category.
            Assert.Null(waise.Kategorie);
        }
    }
}
