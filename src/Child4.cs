namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // A card face shown under its own name: the same canvas as Child1, with its own instance and undo list.
    public class Child4 : Child1
    {
        public static Child4 child4 = new Child4();

        public Template temp3
        {
            get { return temp; }
        }
    }
}
