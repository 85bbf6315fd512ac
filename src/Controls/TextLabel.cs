/*
 * Text element whose properties are renamed views of fields it inherits, such as forcolor1,
 * Forcolorstyle, Borderwidth1 and barsource, so each read or write goes straight to the inherited
 * field. A new label starts with the text "Text".
 */
namespace ZalviLin.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // Text element; the canvas paints Text1 in tfont with the fore/back gradients and optional border.
    public class TextLabel : UserControl2
    {
        /// <summary>
        /// The static initializer builds one TextLabel whose constructor points txtlbl at itself.
        /// Every later new TextLabel replaces it, so txtlbl always holds the most recently
        /// constructed label.
        /// </summary>
        public static TextLabel txtlbl = new TextLabel();

        public TextLabel()
        {
            txtlbl = this;
            text = "Text";
            this.Name = "TextLabel";
        }

        public Font txtfont;

        public bool zoomflag;

        public Color fcolor1
        {
            get { return forcolor1; }
            set { forcolor1 = value; }
        }

        public Color fcolor2
        {
            get { return forcolor2; }
            set { forcolor2 = value; }
        }

        public Color bcolor1
        {
            get { return backcolor1; }
            set { backcolor1 = value; }
        }

        public Color bcolor2
        {
            get { return backcolor2; }
            set { backcolor2 = value; }
        }

        public string _forclrstyle
        {
            get { return Forcolorstyle; }
            set { Forcolorstyle = value; }
        }

        public string _backclrstyle
        {
            get { return Backcolorstyle; }
            set { Backcolorstyle = value; }
        }

        public bool _bordercheck
        {
            get { return Bordercheck; }
            set { Bordercheck = value; }
        }

        public int borderwidth
        {
            get { return Borderwidth1; }
            set { Borderwidth1 = value; }
        }

        public string _barsource
        {
            get { return barsource; }
            set { barsource = value; }
        }

        public string _bardataset
        {
            get { return bardataset; }
            set { bardataset = value; }
        }

        public int _barcount
        {
            get { return barcount; }
            set { barcount = value; }
        }

        // Size of a label holding text measured width x height (lineheight is the height rounded),
        // with the same margins a new label gets.
        public Size setsize1(float width, float height, int lineheight)
        {
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even one. A
            // width of 57.4 with lineheight 15 gives Size(60, 20), and a width of 57.5 also gives
            // 60.
            return new Size(Convert.ToInt32(width + 3), lineheight + 5);
        }
    }
}
