namespace ZalviLin.Tests
{
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ZalviLin.Controls;
    using ZalviLin.Printing;
    using Xunit;
    using static Ui;

    public class PrintTests
    {
        /// <summary>Print opens the print window; its pages are rendered as the preview renders them.</summary>
        static PreviewPageInfo[] PreviewPages()
        {
            PreviewPageInfo[] pages = null;
            Answer(null, fill: f =>
            {
                PrintDocument document = Field<PrintDocument>(f, "printDocument");
                PreviewPrintController preview = new PreviewPrintController();
                document.PrintController = preview;
                document.Print();
                pages = preview.GetPreviewPageInfo();
            });
            Click(Main, "printToolStripMenuItem1");
            return pages;
        }

        /// <summary>How many pixels of a printed page are not white.</summary>
        static int Inked(PreviewPageInfo page)
        {
            Bitmap picture = new Bitmap(page.PhysicalSize.Width, page.PhysicalSize.Height);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.White);
                g.DrawImage(page.Image, 0, 0, picture.Width, picture.Height);
            }
            int inked = 0;
            for (int x = 0; x < picture.Width; x += 2)
                for (int y = 0; y < picture.Height; y += 2)
                    if (picture.GetPixel(x, y).GetBrightness() < 0.9f) inked++;
            return inked;
        }

        [Fact]
        public void PrintLaysTheCardOutOnAPage()
        {
            Run(() =>
            {
                NewCard(120, 100, "radioButton1");
                Main.toolshape("Rectangle");
                PreviewPageInfo page = PreviewPages().Single();
                Assert.Equal(1, PrintEngine.Count);
                Assert.True(Inked(page) > 1000);
                Assert.True(PrintEngine.DocumentsPerPage >= 2);
            });
        }

        [Fact]
        public void ADataSetPrintsOneCardPerRowOnAsManyPagesAsItTakes()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "dataset"));
            File.WriteAllLines(Path.Combine(Application.StartupPath, "dataset", "names.txt"), new[] { "Alice", "Bob", "Carol", "Dave", "Eve" });
            Run(() =>
            {
                NewCard(120, 100, "radioButton1");
                Main.toolshape("Text");
                UserControl2 text = Elements(Face).Single();
                text.barsource = "DataSet";
                text.bardataset = "names.txt";
                int pages = PreviewPages().Length;
                Assert.Equal(5, PrintEngine.Count);
                Assert.Equal((5 + PrintEngine.DocumentsPerPage - 1) / PrintEngine.DocumentsPerPage, pages);
                Assert.Equal("Text", text.Text1);
            });
        }
    }
}
