namespace ZalviLin.Properties
{
    using System;
    using System.Drawing;

    // The label wizard's banner pictures, blank.
    internal static class Resources
    {
        internal static Bitmap eltetix = new Bitmap(190, 50);
        internal static Bitmap eltetix_nam = new Bitmap(354, 50);
        internal static Bitmap eltetix_st = new Bitmap(16, 16);
    }
}
