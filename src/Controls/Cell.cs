namespace ZalviLin.Controls
{
    using System;

    // The column and row of one card's place on a printed page.
    public struct Cell
    {
        public int Column;
        public int Row;
    }
}
