/*
 * Keeps an in-memory copy of the category and note tables of a SQLite file and writes changes back
 * to it. The constructor loads both tables through Fill. Every add, update and delete opens its
 * own connection and runs a parameterised statement, or one statement per note inside a
 * transaction for the batch delete. After a successful change it calls Fill again, so both lists
 * are reloaded from the file. Categories are loaded before notes because each note is linked to a
 * category object taken from the category list.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolviDor.Global;


namespace SolviDor
{
    public class Controller
    {
        /// <summary>
        /// The path is relative, so the database file is resolved against the process's current
        /// working directory.
        /// </summary>
        private string dataSource = "db.sqlite";

        /// <summary>
        /// The public properties hand out these same list instances. Fill clears and refills them
        /// in place, so a caller's list reference stays valid, but the Kategorie and Notiz objects
        /// inside it are replaced on every reload.
        /// </summary>
        private List<Kategorie> _kategorien = new List<Kategorie>();
        public string DataSource => dataSource;

        private List<Notiz> _notizen = new List<Notiz>();


        public List<Kategorie> Kategorien { get { return _kategorien; } }

        public List<Notiz> Notizen { get { return _notizen; } }


        /// <summary>
        /// Loading happens at construction, so a missing table or unreadable file throws from the
        /// constructor.
        /// </summary>
        public Controller()
        {
            Fill();
        }



        /// <summary>
        /// Categories must be read first because each note's category is resolved with
        /// GetKategorieById against the freshly loaded category list.
        /// </summary>
        private void Fill()
        {
            using (var cn = new SQLiteConnection("Data Source=" + dataSource))
            {
                cn.Open();

                // One command object serves both queries; the first reader is closed before the
                // second ExecuteReader, so the connection never has two open readers.
                SQLiteCommand cmd = new SQLiteCommand(cn);
                cmd.CommandText = "select * from category";
                var rdr = cmd.ExecuteReader();

                _kategorien.Clear();

                while (rdr.Read())
                {
                    // The colour column holds a packed ARGB integer, the inverse of the ToArgb
                    // used when writing; for example -65536 (0xFFFF0000) becomes opaque red
                    // through Color.FromArgb.
                    _kategorien.Add(new Kategorie()
                    {
                        Id = Convert.ToInt32(rdr["id"]),
                        Name = rdr["name"].ToString(),
                        Farbe = Color.FromArgb(Convert.ToInt32(rdr["colour"])),
                        Erstelldatum = (DateTime)rdr["date"]
                    });
                    // Prints the first two columns of each loaded category row to the console as a
                    // load trace.
                    Console.WriteLine("Dies ist der {0}. eingefügte Datensatz mit dem Wert: \"{1}\"", rdr[0].ToString(), rdr[1].ToString());
                }

                rdr.Close();


                cmd.CommandText = "select * from note";
                rdr = cmd.ExecuteReader();

                _notizen.Clear();
                while (rdr.Read())
                {
                    var notiz = new Notiz();
                    notiz.Id = Convert.ToInt32(rdr["id"]);
                    // A category id that matches no loaded category gives this note a null
                    // Kategorie instead of an error.
                    notiz.Kategorie = GetKategorieById(Convert.ToInt32(rdr["category"]));
                    notiz.Titel = rdr["titel"].ToString();
                    notiz.Text = rdr["text"].ToString();
                    
                    notiz.Prio = Convert.ToInt32(rdr["priority"]);
              
                    // A NULL done_percent is read as 0 rather than failing in Convert.ToInt32.
                    notiz.ErledigtProzent = rdr["done_percent"] is DBNull ? 0 :  Convert.ToInt32(rdr["done_percent"]);
                    // Only a stored value of exactly 1 counts as completed; 0 or any other number
                    // gives false.
                    notiz.Erledigt =Convert.ToInt32(rdr["completed"]) == 1 ? true : false;
                    notiz.Zeit = Convert.ToInt64(rdr["timer"]);
                    notiz.Rtf_text = rdr["rtf_text"].ToString();
                 

                    notiz.AnlageDatum =(DateTime)rdr["creation_date"];
                 
                    // Both dates stay null when the column is NULL; the start date is cast
                    // directly, while the due date goes through its string form and
                    // Convert.ToDateTime.
                    notiz.BeginntAm = rdr["start_date"] is DBNull ? (DateTime?)null : (DateTime)rdr["start_date"];
               
                    notiz.FaelligAm = rdr["due_date"] is DBNull ? (DateTime?)null : Convert.ToDateTime(rdr["due_date"].ToString());
                    _notizen.Add(notiz);
                }
                rdr.Dispose();

                cmd.Dispose();
                cn.Close();

            }
        }

        /// <summary>
        /// The id is sent as NULL, so the item's own Id is ignored; the reload afterwards brings in
        /// the stored row with the id the table holds.
        /// </summary>
        public void AddObject(Kategorie item)
        {
            using (var cn = new SQLiteConnection("Data Source=" + dataSource))
            {
                cn.Open();

                SQLiteCommand cmd = new SQLiteCommand(cn);

                cmd.CommandText = "insert into category (id, name,colour,date) VALUES(NULL, @name,@colour,@date)";

                cmd.Parameters.AddWithValue("@name", item.Name);
                // Stored as ToArgb's signed integer so Fill can rebuild the exact colour including
                // alpha.
                cmd.Parameters.AddWithValue("@colour", item.Farbe.ToArgb());
                cmd.Parameters.AddWithValue("@date", item.Erstelldatum);


                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cn.Close();
            }
            Fill();
        }

        /// <summary>
        /// Writes only name and colour and leaves the stored date untouched; an Id that matches no
        /// row changes nothing and raises no error.
        /// </summary>
        public void UpdateObject(Kategorie item)
        {
            using (var cn = new SQLiteConnection("Data Source=" + dataSource))
            {
                cn.Open();

                SQLiteCommand cmd = new SQLiteCommand(cn);
                cmd.CommandText = "update category set name = @name ,colour = @colour WHERE id = @id";

                cmd.Parameters.AddWithValue("@id", item.Id);
                cmd.Parameters.AddWithValue("@name", item.Name);
                cmd.Parameters.AddWithValue("@colour", item.Farbe.ToArgb());


                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cn.Close();
            }
            Fill();
        }

        /// <summary>
        /// After the reload, any note still holding this category's id resolves to a null
        /// Kategorie, because GetKategorieById no longer finds it.
        /// </summary>
        public void DeleteObject(Kategorie item)
        {
            using (var cn = new SQLiteConnection("Data Source=" + dataSource))
            {
                cn.Open();

                SQLiteCommand cmd = new SQLiteCommand(cn);


                cmd.CommandText = "delete from category where id = @id";

                cmd.Parameters.AddWithValue("@id", item.Id);
                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cn.Close();
            }
            Fill();
        }


        /// <summary>
        /// Linear search over the cached list that returns null when no category has the id; Fill
        /// stores that null as the note's category.
        /// </summary>
        public Kategorie GetKategorieById(int id)
        {
            return _kategorien.FirstOrDefault(e => e.Id == id);
        }


        /// <summary>
        /// Requires item.Kategorie to be set, because its Id fills the category column; a null
        /// Kategorie throws before anything is written. The note's own Id is ignored in favour of
        /// the NULL id in the statement.
        /// </summary>
        public void AddObject(Notiz item)
        {

            using (var cn = new SQLiteConnection("Data Source=" + dataSource))
            {
                cn.Open();

                SQLiteCommand cmd = new SQLiteCommand(cn);

                cmd.CommandText = "insert into note (id, category,titel,text,rtf_text,priority,done_percent,completed,timer,creation_date,due_date,start_date)" +
                                  "VALUES(NULL, @category,@titel,@text,@rtf_text,@priority,@done_percent,@completed,@timer,@creation_date,@due_date,@start_date)";

                cmd.Parameters.AddWithValue("@category", item.Kategorie.Id);
                cmd.Parameters.AddWithValue("@titel", item.Titel);
                cmd.Parameters.AddWithValue("@text", item.Text);
                cmd.Parameters.AddWithValue("@rtf_text", item.Rtf_text);
                cmd.Parameters.AddWithValue("@priority", item.Prio);
                cmd.Parameters.AddWithValue("@done_percent", item.ErledigtProzent);
                cmd.Parameters.AddWithValue("@completed", item.Erledigt);
                cmd.Parameters.AddWithValue("@timer", item.Zeit);
                cmd.Parameters.AddWithValue("@creation_date", item.AnlageDatum);
                cmd.Parameters.AddWithValue("@due_date", item.FaelligAm);
                cmd.Parameters.AddWithValue("@start_date", item.BeginntAm);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cn.Close();
            }

            Fill();
        }
        /// <summary>
        /// Updates every editable column except creation_date, which keeps its insert value; like
        /// AddObject it needs a non-null Kategorie.
        /// </summary>
        public void UpdateObject(Notiz item)
        {
            using (var cn = new SQLiteConnection("Data Source=" + dataSource))
            {
                cn.Open();

                SQLiteCommand cmd = new SQLiteCommand(cn);
                cmd.CommandText = "update note set titel = @titel ,category = @category ,text = @text ,rtf_text = @rtf_text ,priority = @priority ,done_percent = @done_percent," +
                                  "completed = @completed ,timer = @timer ,due_date = @due_date ,start_date = @start_date WHERE id = @id";

                cmd.Parameters.AddWithValue("@id", item.Id);
                cmd.Parameters.AddWithValue("@titel", item.Titel);
                cmd.Parameters.AddWithValue("@category", item.Kategorie.Id);
                cmd.Parameters.AddWithValue("@text", item.Text);
                cmd.Parameters.AddWithValue("@rtf_text", item.Rtf_text);
                cmd.Parameters.AddWithValue("@timer", item.Zeit);
                cmd.Parameters.AddWithValue("@priority", item.Prio);
                cmd.Parameters.AddWithValue("@done_percent", item.ErledigtProzent);
                cmd.Parameters.AddWithValue("@completed", item.Erledigt);
                cmd.Parameters.AddWithValue("@due_date", item.FaelligAm);
                cmd.Parameters.AddWithValue("@start_date", item.BeginntAm);


                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cn.Close();
            }

            Fill();
        }

        /// <summary>
        /// Deletes all given notes in one transaction, so either every row goes or none does; rc
        /// only records whether the rollback path completed.
        /// </summary>
        public void DeleteObject(List<Notiz> items)
        {
            ReturnClass rc = new ReturnClass(true);
            using (var cn = new SQLiteConnection("Data Source=" + dataSource))
            {
                cn.Open();

                SQLiteCommand cmd = new SQLiteCommand(cn);
                var transaction = cn.BeginTransaction();
                cmd.Transaction = transaction;
                try
                {
                    foreach (var item in items)
                    {
                        cmd.CommandText = "delete from note where id = @id";

                        // The command is reused for each note, so the parameters are cleared each
                        // pass and each statement carries only the current note's @id.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@id", item.Id);
                        cmd.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
                catch (Exception)
                {
                    // A failed delete rolls back and sets the status to false, which skips the
                    // reload. If the rollback itself throws, the status stays true and Fill still
                    // runs after the error is printed.
                    try
                    {
                        transaction.Rollback();
                        rc.StatusOk = false; 
                    }
                    catch (Exception ex2)
                    {
                        System.Console.WriteLine("Rollback Exception Type: {0}", ex2.GetType());
                        System.Console.WriteLine("  Message: {0}", ex2.Message);
                    }
                }

                cmd.Dispose();
                cn.Close();
            }
            // With an empty list the loop does nothing and the empty transaction commits, so Fill
            // still reloads.
            if (rc.StatusOk)
                Fill();
        }

        /// <summary>
        /// Single-note variant without a transaction, since one delete statement is applied as a
        /// whole on its own.
        /// </summary>
        public void DeleteObject(Notiz item)
        {
            using (var cn = new SQLiteConnection("Data Source=" + dataSource))
            {
                cn.Open();

                SQLiteCommand cmd = new SQLiteCommand(cn);

                cmd.CommandText = "delete from note where id = @id";

                cmd.Parameters.AddWithValue("@id", item.Id);
                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cn.Close();
            }
            Fill();

        }
    }
}
