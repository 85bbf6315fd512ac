namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // A card face shown under its own name: the same canvas as Child1, with its own instance and undo list.
    public class Child3 : Child1
    {
        public static Child3 child3 = new Child3();

        public Template temp2
        {
            get { return temp; }
        }
    }
}
