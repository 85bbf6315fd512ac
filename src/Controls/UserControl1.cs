namespace ZalviLin.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class UserControl1 : UserControl2
    {
    }
}
