namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // A card face shown under its own name: the same canvas as Child1, with its own instance and undo list.
    public class Child2 : Child1
    {
        public static Child2 child2 = new Child2();

        public Template temp1
        {
            get { return temp; }
        }
    }
}
