/*
 * Holds a category's id, name, creation time and colour, and builds a small colour swatch image
 * from that colour. The Bitmap property draws its image through Global.Sys.CreateBitmapColor each
 * time it is read. The private CreateBitmapColor draws a 14x14 outline with a filled 8x8 centre.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing;

namespace SolviDor
{
    public class Kategorie
    {
        private int _id;
        private string _name;
        private DateTime _erstelldatum;
        private Color _farbe;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public DateTime Erstelldatum
        {
            get { return _erstelldatum; }
            set { _erstelldatum = value; }
        }

        public Color Farbe
        {
            get { return _farbe; }
            set { _farbe = value; }
        }

        public Bitmap Bitmap
        {
            // A new 16x16 Bitmap is created on every read.
            get { return Global.Sys.CreateBitmapColor(16, 16, Farbe); }
        }

        public Kategorie()
        {
            // Name stays null and Farbe stays the default Color until they are set.
            _id = 0;
            _erstelldatum = DateTime.Now;
        }

        public Kategorie(string name, Color farbe)
        {
            _id = 0;
            _name = name;
            _farbe = farbe;
            _erstelldatum = DateTime.Now;
        }

        private Bitmap CreateBitmapColor(int breite, int hoehe, Color color)
        {
            Bitmap temp = new Bitmap(breite, hoehe);
            temp.SetResolution(72, 72);

            // Width and height must each be at least 14, or SetPixel throws. Rows 0 and 13 form
            // the top and bottom edges.
            for (int i = 0; i < 14; i++)
            {
                temp.SetPixel(i, 0, color);
                temp.SetPixel(i, 13, color);
            }

            for (int i = 0; i < 14; i++)
            {
                temp.SetPixel(0, i, color);
                temp.SetPixel(13, i, color);
            }

            // Pixels 3 to 10 inclusive on both axes form the 8x8 centre block, leaving a two-pixel
            // gap inside the outline.
            for (int i = 3; i < 11; i++)
            {
                for (int j = 3; j < 11; j++)
                {
                    temp.SetPixel(i, j, color);
                }
            }

            return temp;
        }
    }
}
