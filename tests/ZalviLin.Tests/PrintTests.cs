namespace ZalviLin.Tests
{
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
        static int PreviewPages()
        {
            int pages = 0;
            Answer(null, fill: f =>
            {
                PrintDocument document = Field<PrintDocument>(f, "printDocument");
                PreviewPrintController preview = new PreviewPrintController();
                document.PrintController = preview;
                document.Print();
                pages = preview.GetPreviewPageInfo().Length;
            });
            Click(Main, "printToolStripMenuItem1");
            return pages;
        }

        [Fact]
        public void PrintLaysTheCardOutOnAPage()
        {
            Run(() =>
            {
                NewCard(120, 100, "radioButton1");
                Main.toolshape("Rectangle");
                Assert.Equal(1, PreviewPages());
                Assert.Equal(1, PrintEngine.Count);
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
                int pages = PreviewPages();
                Assert.Equal(5, PrintEngine.Count);
                Assert.Equal((5 + PrintEngine.DocumentsPerPage - 1) / PrintEngine.DocumentsPerPage, pages);
                Assert.Equal("Text", text.Text1);
            });
        }
    }
}
