namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class dataset : Form
    {
    }
}
