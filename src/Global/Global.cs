/*
 * Shared helpers for the Windows Forms UI. ReturnClass pairs a status flag with a list of field
 * errors that ToString turns into one message. The static Sys class fills image combo boxes from
 * the model's categories, shows message boxes, draws colour swatch bitmaps, hashes strings and
 * builds the priority image list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SolviDor.Global {
    public class ReturnClass {
        private bool statusOk = true;
        readonly List<FehlerText> fehler = new List<FehlerText>();

        public class FehlerText {
            public string Feld;
            public string Text;
            public Control Control;
        }

        public ReturnClass(bool statusOk) {
            this.statusOk = statusOk;
        }

        public bool StatusOk {
            get {
                return statusOk;
            }
            set {
                statusOk = value;
            }
        }

        public void AddFehlerText(Control cntrl,string feldname, string text) {
            fehler.Add(new FehlerText(){Control = cntrl,Feld = feldname,Text = text});
        }

        /// <summary>
        /// Writes one line per error in the order they were added, in the form "Feld: Text!". For
        /// example, field Name with text empty gives "Name: empty!" and a newline. With no errors
        /// the result is an empty string.
        /// </summary>
        public override string ToString() {
            StringBuilder sb = new StringBuilder();
            foreach (FehlerText text in fehler) {
                sb.AppendFormat("{0}: {1}!",text.Feld,text.Text).AppendLine();
            }
            return sb.ToString();
        }
    }

    public static class Sys {


        /// <summary>
        /// Rebuilds the combo from Model.Instanz.Kategorien. The items are cleared but imageList1
        /// is only appended to, so each item's image index is taken as Count - 1 right after its
        /// bitmap is added. Each item shows the name and then the RGB values, e.g. "Arbeit
        /// [255,0,0]", and carries its Kategorie in Tag. Every item is selected as it is added, so
        /// the last category ends up selected.
        /// </summary>
        public static void ComboBoxMitKategorienBefuellen(mImageComboBox combobox, ImageList imageList1) {
            combobox.Items.Clear();

            foreach (Kategorie kat in Model.Instanz.Kategorien)
            {

                imageList1.Images.Add(kat.Bitmap);
                combobox.ImageList = imageList1;

                mImageComboItem item = new mImageComboItem(String.Format("{3} [{0},{1},{2}]", kat.Farbe.R, kat.Farbe.G, kat.Farbe.B,kat.Name), new Font("Verdana", 8), Color.Black, imageList1.Images.Count - 1); item.Tag = kat;

                combobox.Items.Add(item);
                combobox.SelectedIndex = combobox.Items.Count - 1;
            }
        }

        public static void Warnung(string text, string titel) {
             MessageBox.Show(String.Format("{0}", text), titel, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
        }

        public static void Info(string text, string titel) {
            MessageBox.Show(String.Format("{0}", text), titel, MessageBoxButtons.OK, MessageBoxIcon.Information); 
        }

        /// <summary>
        /// Draws a swatch with a white background and a one-pixel border in the colour on rows and
        /// columns 0 and 13. A vertical gradient fills the 10x10 square at (2,2), running from the
        /// colour at alpha 100 to the opaque colour, which leaves a white ring inside the border.
        /// The pixel loops address 0..13, so breite and hoehe must each be at least 14.
        /// </summary>
        public static Bitmap CreateBitmapColor(int breite, int hoehe, Color color) {
            Bitmap bmp = new Bitmap(breite, hoehe);
            
            Graphics gr= Graphics.FromImage(bmp);
            Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(2,2,10,10),Color.FromArgb(100,color.R,color.G,color.B),color,System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            bmp.SetResolution(77,77);

            for (int i = 0; i < 14; i++)
            {
                for (int j = 0; j < 14; j++)
                {
                    bmp.SetPixel(i, j, Color.White);
                }
            }

            for (int i = 0; i < 14; i++)
            {
                bmp.SetPixel(i, 0, color);
                bmp.SetPixel(i, 13, color);
            }

            for (int i = 0; i < 14; i++)
            {
                bmp.SetPixel(0, i, color);
                bmp.SetPixel(13, i, color);
            }
            gr.FillRectangle(b,new Rectangle(2,2,10,10));
            b.Dispose();
            gr.Dispose();

            return bmp;
        }



        /// <summary>
        /// Returns the MD5 of the input's UTF-8 bytes as lowercase hex. The 16 digest bytes become
        /// 32 characters because "x2" pads each byte to two digits, e.g. 10 becomes "0a".
        /// </summary>
        public static string GetMd5Hash(string input) {
            System.Security.Cryptography.MD5 md5Hash = System.Security.Cryptography.MD5.Create();
            byte[] data = md5Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++) {
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// Four resource images shown at 12x12, at indexes 0 to 3 in the order listed.
        /// </summary>
        public static ImageList GetImageListPrio()
        {

            ImageList imageList1= new ImageList
            {
                ImageSize = new Size(12, 12),
                Images =
                {
                    Properties.Resources._1,
                    Properties.Resources._2,
                    Properties.Resources._3,
                    Properties.Resources._4,
                },
                ColorDepth = ColorDepth.Depth32Bit
            };

            return imageList1;
        }


        /// <summary>
        /// Returns whether Yes or No was pressed, so the caller can branch on it.
        /// </summary>
        public static DialogResult InfoYesNo(string text, string titel) {
            return MessageBox.Show(String.Format("{0}", text), titel, MessageBoxButtons.YesNo,MessageBoxIcon.Information);                          
        }
    }
}
