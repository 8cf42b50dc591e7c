/*
 * Combo box that draws its own items. mImageComboItem entries get an image from the assigned
 * ImageList plus text in the item's own font and colour. Any other item is drawn as plain ToString
 * text.
 */
using System;
using System.Windows.Forms;

namespace SolviDor {
    public class mImageComboBox : ComboBox {

        private ImageList mImageList;


        public mImageComboBox() {
            // Owner drawing is what makes the control raise OnDrawItem for each item.
            DrawMode = DrawMode.OwnerDrawFixed;
            
        }

        public ImageList ImageList {
            get {
                return mImageList;
            }
            set {
                mImageList = value;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e) {
            base.OnDrawItem(e);

            e.DrawBackground();
            e.DrawFocusRectangle();


            // Index is -1 when there is no item to paint, and then only the background and focus
            // rectangle appear.
            if (e.Index >= 0) {
                if (Items[e.Index] is mImageComboItem) {
                    // Without an ImageList, image items get no text either. Text is shifted by the
                    // image width even when ImageIndex is -1, so all texts line up; with a
                    // 16-pixel-wide ImageSize, text starts at Left + 16.
                    if (mImageList != null) {
                        mImageComboItem item = (mImageComboItem)Items[e.Index];
                        if (item.ImageIndex != -1) {
                            ImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
                            using (System.Drawing.Brush pinsel = new System.Drawing.SolidBrush(item.ForeColor))
                                e.Graphics.DrawString(item.Text, item.Font, pinsel, e.Bounds.Left + mImageList.ImageSize.Width, e.Bounds.Top);
                        } else {
                            using (System.Drawing.Brush pinsel = new System.Drawing.SolidBrush(item.ForeColor))
                                e.Graphics.DrawString(item.Text, item.Font, pinsel, e.Bounds.Left + mImageList.ImageSize.Width, e.Bounds.Top);
                        }
                    }
                } else {
                    using (System.Drawing.Brush pinsel = new System.Drawing.SolidBrush(e.ForeColor))
                        e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, pinsel, e.Bounds.Left, e.Bounds.Top);
                }
            }
        }
    }
}
