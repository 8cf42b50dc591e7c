using System;
using System.Collections.Generic;
using SolviDor.Global;
using System.Windows.Forms;

namespace SolviDor
{
    /// <summary>
    /// Model ist unsere Singleton-Klasse, 
    /// die diverse Datenbankfunktionen
    /// anbietet bzw. konkret ausführt.
    /// </summary>
    public class Model
    {
        /// <summary>
        /// Created on first access to Instanz; the getter has no lock, so two threads reaching it
        /// first at the same time could each create an instance.
        /// </summary>
        private static Model instance;
        private Controller controller = new Controller();

        /// <summary>
        /// Not read or written by any member shown here.
        /// </summary>
        private List<Kategorie> _KategorieToInsert = new List<Kategorie>();

        /// <summary>
        /// Hier wird der Singleton definiert. Achtung, der Aufruf
        /// muss immer wie folgt erfolgen: Model.Instanz.irgendwas.
        /// Ein Model.irgendwas funktioniert NICHT.
        /// </summary>
        private Model()
	    {
	    }

        public static Model Instanz
        {
            get
            {
                // Lazy creation: the constructor is private, so this getter is the only way to
                // obtain the model.
                if (instance == null)
                {
                    instance = new Model();
                }
                return instance;
            }

        }

        public string DataSource
        {
            // Pass-through to the controller; the model keeps no copy of its own.
            get { return controller.DataSource; }
        }

        public List<Kategorie> Kategorien
        {
            get { return controller.Kategorien; }
        }

        public List<Notiz> Notizen
        {
            get { return controller.Notizen; }
        }

        /// <summary>
        /// //Tabellenobjekt Kategorie
        /// </summary>
        /// <param name="item">Kategorie-Objekt</param>
        public void AddObject(Kategorie item)
        {
            // An Id of 0 marks an object that was never stored, so it is inserted; any other Id is
            // treated as an existing row and updated.
            if (item.Id.Equals(0))
                controller.AddObject(item);
            else
                controller.UpdateObject(item);

            
        }

        /// <summary>
        /// //Tabellenobjekt Notiz
        /// </summary>
        /// <param name="item">Notiz-Objekt</param>
        public void DeleteObject(Notiz item)
        {
            controller.DeleteObject(item);
        }

        public void DeleteObject(Kategorie item)
        {
            controller.DeleteObject(item);

        }

        public void DeleteObject(List<Notiz> item)
        {
            controller.DeleteObject(item);
        }

        /// <summary>
        /// //Tabellenobjekt Notiz
        /// </summary>
        /// <param name="item">Notiz-Objekt</param>
        public void AddObject(Notiz item)
        {
            // Same rule as for Kategorie: Id 0 inserts, any other value updates the stored note.
            if (item.Id.Equals(0))
                controller.AddObject(item);
            else
                controller.UpdateObject(item);


        }
    }
}
