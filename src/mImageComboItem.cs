using System;
using System.Drawing;

namespace SolviDor {
    /// <summary>
    /// Eintrag einer mImageComboBox: Text, Schrift, Farbe und der Index des Bildes in der
    /// ImageList der Box. Tag trägt das Objekt hinter dem Eintrag.
    /// </summary>
    public class mImageComboItem {

        public mImageComboItem(string text, Font font, Color foreColor, int imageIndex) {
            Text = text;
            Font = font;
            ForeColor = foreColor;
            ImageIndex = imageIndex;
        }

        public string Text { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public int ImageIndex { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Die ComboBox zeigt und sucht (FindString) den Text des Eintrags.
        /// </summary>
        public override string ToString() {
            return Text;
        }
    }
}
