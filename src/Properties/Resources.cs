namespace ZalviLin.Properties
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal static class Resources
    {
    }
}
