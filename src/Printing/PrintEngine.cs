namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;
    using ZalviLin.Controls;

    // Lays out a print job: one card, or one card per data-set row, placed in the cells of
    // as many pages of the chosen format as it takes.
    public static class PrintEngine
    {
        public static bool _printflag;
        public static bool countflag;
        public static Child1 Document;
        public static int Count;
        public static int DocumentsPerPage;
        public static int PagesCount;
        public static Cell[] Cells;
        private static PrintFormat format;

        public static PrintFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                Prepare();
            }
        }

        public static void Prepare()
        {
            if (format == null)
                return;
            Document = Child1.child;

            // Under Mono a modal window (the print form, the preview) disables the main window,
            // and its fold buttons then read as disabled: it is enabled while they are read.
            bool mainEnabled = MainForm.mainfrm.Enabled;
            MainForm.mainfrm.Enabled = true;
            // Unless the card is divided into one cell (_printflag), a folded card takes two
            // panels down and a tent card two across and two down, as printdocumentfile places them.
            int across = 1, down = 1;
            if (!_printflag && MainForm.mainfrm.toolStripButton64.Enabled && MainForm.mainfrm.toolStripButton65.Enabled)
            {
                if (!MainForm.mainfrm.toolStripButton66.Enabled && !MainForm.mainfrm.toolStripButton67.Enabled)
                    down = 2;
                if (MainForm.mainfrm.toolStripButton66.Enabled && MainForm.mainfrm.toolStripButton67.Enabled)
                {
                    across = 2;
                    down = 2;
                }
            }
            MainForm.mainfrm.Enabled = mainEnabled;

            // Paper and margins are in hundredths of an inch; card sizes and gaps in millimetres.
            PageSettings ps = format.PageSettings;
            double width = (ps.PaperSize.Width - ps.Margins.Left - ps.Margins.Right) * 0.254;
            double height = (ps.PaperSize.Height - ps.Margins.Top - ps.Margins.Bottom) * 0.254;
            int columns = Math.Max(1, (int)((width - across * Document.wd) / (across * (Document.wd + format.ColumnsSepWidth))) + 1);
            int rows = Math.Max(1, (int)((height - down * Document.ht) / (down * (Document.ht + format.RowsSepHeight))) + 1);
            DocumentsPerPage = columns * rows;

            // One card per row of the largest data set bound to a text or barcode element.
            Count = 1;
            foreach (Control face in new Control[] { Child1.child, Child2.child2, Child3.child3, Child4.child4 })
            {
                foreach (Control c in face.Controls)
                {
                    UserControl2 uc = c as UserControl2;
                    if (uc != null && (uc.Name == "TextLabel" || uc.Name == "barcode") && uc.barsource == "DataSet"
                        && File.Exists(Path.Combine(Application.StartupPath, "dataset", uc.bardataset)))
                    {
                        dataset.datasetfrm.openfilename(uc.bardataset);
                        Count = Math.Max(Count, dataset.datasetfrm.dataTable1.Rows.Count);
                    }
                }
            }

            PagesCount = (Count + DocumentsPerPage - 1) / DocumentsPerPage;
            Cells = new Cell[Count];
            for (int i = 0; i < Count; i++)
            {
                int place = i % DocumentsPerPage;
                Cells[i] = new Cell { Column = place % columns, Row = place / columns };
            }
        }
    }
}
