using System;
using System.Linq.Expressions;

namespace SolviDor
{
    /// <summary>
    /// klasse als datenspeicher und g/setter eines notiz objektes.
    /// </summary>
    public class Notiz {

        /// <summary>
        /// Only works for a plain member access such as () =&gt; x.Titel; any other lambda body
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            return ((MemberExpression)propertyExpression.Body).Member.Name;
        }

        /// <summary>
        /// Stays 0 until the data layer assigns one; Model.AddObject uses 0 to choose insert over
        /// update.
        /// </summary>
        private int _id;
        private Kategorie _kategorie;
        private string _titel;
        private DateTime _anlageDatum;
        private bool _erledigt;
        /// <summary>
        /// Expected range 0 (low) to 4 (critical); the setter does not enforce it.
        /// </summary>
        private int _prio;
        private string _text;
        private string _rtf_text;
        /// <summary>
        /// Percent done, meant as 0 to 100; the setter does not clamp it and it is kept apart from
        /// Erledigt.
        /// </summary>
        private int _erledigtProzent;

        /// <summary>
        /// Null means no start date has been set.
        /// </summary>
        private DateTime? _beginntAm; //nullable
        /// <summary>
        /// Null means the note has no due date.
        /// </summary>
        private DateTime? _faelligAm;
        /// <summary>
        /// Stopwatch ticks (10,000,000 a second) as a long, so large totals do not overflow; for
        /// example 90 minutes is stored as 54000000000.
        /// </summary>
        private long _zeit;

        /// <summary>
        /// tabellen-eindeutige id eines todo
        /// </summary>
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
       
        /// <summary>
        /// todo-gruppierung. Mehrere To Dos können zu einer Kategorie gehören.
        /// </summary>
        public Kategorie Kategorie {
            get { return _kategorie; }
            set { _kategorie = value; }
        }

        /// <summary>
        /// der titel eines todos
        /// </summary>
        public string Titel {
            get { return _titel; }
            set { _titel = value; }
        }

        /// <summary>
        /// datum der anlage des todos
        /// </summary>   
        public DateTime AnlageDatum {
            get { return _anlageDatum; }
            set { _anlageDatum = value; }
        }

        /// <summary>
        /// wenn das todo erledigt ist "Erledigt = true;" andernfalls "Erledigt = false"
        /// </summary>
        public bool Erledigt {
            get { return _erledigt; }
            set { _erledigt = value; }
        }

        /// <summary>
        /// priorität = 0 (niedrig bis weiss) - 4 (kritisch bis rot) siehe anzeige
        /// </summary>
        public int Prio {
            get { return _prio; }
            set { _prio = value; }
        }

        /// <summary>
        /// das todo als formatierter text gespeichert
        /// </summary>
        public string Text {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// das todo als rtf text gespeichert
        /// </summary>
        public string Rtf_text {
            get { return _rtf_text; }
            set { _rtf_text = value; }
        }

        //das beginndatum des todo nach termin- beginn satz
        public DateTime? BeginntAm {
            get { return _beginntAm; }
            set { _beginntAm = value; }
        }

        //das ablaufdatum des todo nach termin - ablauf satz
        public DateTime? FaelligAm {
            get { return _faelligAm; }
            set { _faelligAm = value; }
        }

        /// <summary> 
        /// die zeit in ms, wie lange ein todo schon "abgearbeitet" wird
        /// </summary>
        public long Zeit
        {
            get { return _zeit; }
            set { _zeit = value; }
        }

        //die hundert prozentigkeit Prozent 
        public int ErledigtProzent
        {
            get { return _erledigtProzent; }
            set { _erledigtProzent = value; }
        }
    }
}
