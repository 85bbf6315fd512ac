namespace ZalviLin.Tests
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using ZalviLin.Controls;
    using Xunit;
    using static Ui;

    public class DialogTests
    {
        [Fact]
        public void TheBackgroundDialogFillsOnlyTheShownFace()
        {
            Run(() =>
            {
                NewCard();
                Click(Main, "toolStripButton65");
                Answer("OK", fill: f =>
                {
                    Field<RadioButton>(f, "radioButton1").Checked = true;
                    Field<TextBox>(f, "textBox1").BackColor = Color.Gold;
                });
                Click(Main, "backgroundToolStripMenuItem");
                Assert.Equal(Color.Gold.ToArgb(), Child2.child2.clr.ToArgb());
                Assert.Equal(Color.Gold.ToArgb(), Render(Face).GetPixel(6, Face.Height / 2).ToArgb());
                Assert.NotEqual(Color.Gold.ToArgb(), Child1.child.clr.ToArgb());
                // A pattern fills the face with the hatch of that name.
                Answer("OK", fill: f =>
                {
                    Field<RadioButton>(f, "radioButton4").Checked = true;
                    Field<ComboBox>(f, "comboBox2").SelectedItem = "LargeCheckerBoard";
                });
                Click(Main, "backgroundToolStripMenuItem");
                Assert.Equal(System.Drawing.Drawing2D.HatchStyle.LargeCheckerBoard, Face.style);
            });
        }

        [Fact]
        public void TheSwatchesAreBuiltFromTheShownFacesNewImage()
        {
            string[] files = new[] { Color.Red, Color.Blue }.Select(c =>
            {
                string file = Path.Combine(Path.GetTempPath(), "zalvilin-" + c.Name + ".png");
                using (Bitmap picture = new Bitmap(20, 20))
                {
                    using (Graphics g = Graphics.FromImage(picture)) g.Clear(c);
                    picture.Save(file, ImageFormat.Png);
                }
                return file;
            }).ToArray();
            Run(() =>
            {
                NewCard();
                Answer("OK", fill: f =>
                {
                    Field<RadioButton>(f, "radioButton3").Checked = true;
                    Answer("Open", files[0]);
                    Click(f, "button3");
                });
                Click(Main, "backgroundToolStripMenuItem");
                PictureBox[] swatches = { Main.pictureBox33, Main.pictureBox34, Main.pictureBox35, Main.pictureBox36 };
                Func<PictureBox, int> shown = s => new Bitmap(s.BackgroundImage).GetPixel(5, 5).ToArgb();
                int[] red = swatches.Select(shown).ToArray();
                int[] put = swatches.Select(s =>
                {
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s, new object[] { EventArgs.Empty });
                    return new Bitmap(Face.dskimg).GetPixel(5, 5).ToArgb();
                }).ToArray();
                Assert.Equal(red, put);
                Assert.Equal(4, put.Distinct().Count());
                Click(Main, "toolStripButton67");
                Answer("Open", files[1]);
                Click(Main, "SelectImage");
                Assert.All(swatches.Select(shown).Zip(red, (now, before) => now != before), Assert.True);
                // Insert Image puts its picture on the shown face; cancelled on another face, it puts nothing there.
                Answer("Open", files[0]);
                Click(Main, "Insert_image");
                Assert.Equal(Color.Red.ToArgb(), new Bitmap(Face.dskimg).GetPixel(5, 5).ToArgb());
                Click(Main, "toolStripButton64");
                Image front = Face.dskimg;
                Answer("Cancel");
                Click(Main, "Insert_image");
                Assert.Same(front, Face.dskimg);
            });
        }

        [Fact]
        public void TheWatermarkDialogPutsItsTextOnTheFace()
        {
            Run(() =>
            {
                NewCard(120, 100, "radioButton1");
                Bitmap before = Render(Face);
                Answer("OK", fill: f =>
                {
                    Field<CheckBox>(f, "checkBox1").Checked = true;
                    Field<TextBox>(f, "textBox1").Text = "Happy Birthday";
                });
                Click(Main, "watermarkToolStripMenuItem");
                Assert.True(Face.watermarkcheck);
                Assert.Equal("Happy Birthday", Face.watermarktext);
                Bitmap after = Render(Face);
                int changed = 0;
                for (int x = 0; x < after.Width; x += 2)
                    for (int y = 0; y < after.Height; y += 2)
                        if (after.GetPixel(x, y) != before.GetPixel(x, y)) changed++;
                Assert.True(changed > 20);
                Answer("Cancel", fill: f =>
                {
                    Field<CheckBox>(f, "checkBox1").Checked = false;
                    Field<TextBox>(f, "textBox1").Text = "CANCELLED";
                    Field<TextBox>(f, "textBox2").BackColor = Color.Red;
                });
                Click(Main, "watermarkToolStripMenuItem");
                Answer("OK", fill: f => Field<ComboBox>(f, "comboBox1").SelectedItem = "Bottom");
                Click(Main, "watermarkToolStripMenuItem");
                Assert.True(Face.watermarkcheck);
                Assert.Equal("Happy Birthday", Face.watermarktext);
                Assert.NotEqual(Color.Red.ToArgb(), Face.watermrkclr.ToArgb());
                Assert.Equal("Bottom", Face.watermarkposition);
            });
        }

        [Fact]
        public void DoubleClickingAShapeOpensItsPropertiesAndTheFillIsApplied()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Rectangle");
                UserControl2 shape = Elements(Face).Single();
                Answer("OK", fill: f =>
                {
                    Field<ComboBox>(f, "comboBox1").Text = "Fill Color :";
                    Field<TextBox>(f, "textBox1").BackColor = Color.Crimson;
                    Field<NumericUpDown>(f, "numericUpDown4").Value = 20;
                });
                Mouse(shape, "DoubleClick");
                Assert.Equal(Color.Crimson.ToArgb(), shape.color1.ToArgb());
                Assert.Equal(Color.Crimson.ToArgb(), shape.color2.ToArgb());
                Assert.Equal(20, shape.rotate);
            });
        }

        [Fact]
        public void DoubleClickingTextOpensTheTextEditorAndTheNewTextIsShown()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Text");
                UserControl2 text = Elements(Face).Single();
                int recorded = Face.temp.Count;
                Answer("OK", fill: f => Field<TextBox>(f, "textBox1").Text = "Many happy returns");
                // A double-click as the mouse gives it: its second release comes after the dialog.
                Select(text);
                Mouse(text, "Down");
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(text, new object[] { EventArgs.Empty });
                Mouse(text, "Up");
                Assert.Equal("Many happy returns", text.Text1);
                using (Graphics g = Face.CreateGraphics())
                    Assert.True(text.Width >= g.MeasureString("Many happy returns", text.tfont).Width);
                Assert.Equal(recorded, Face.temp.Count);
            });
        }

        [Fact]
        public void TheTextDialogOpensOnATextBroughtBackByUndo()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Text");
                UserControl2 text = Elements(Face).Single();
                Mouse(text, "Down", 5, 5);
                Mouse(text, "Move", 25, 15);
                Mouse(text, "Up", 25, 15);
                Click(Main, "undo");
                text = Elements(Face).Single();
                Answer("OK", fill: f => Field<TextBox>(f, "textBox1").Text = "Many happy returns");
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(text, new object[] { EventArgs.Empty });
                Assert.Equal("Many happy returns", text.Text1);
            });
        }

        [Fact]
        public void TheTextDialogShowsTheTextsOwnTextAfterACancelledDataSetChoice()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Text");
                Main.toolshape("Text");
                UserControl2 typed = Elements(Face)[0], other = Elements(Face)[1];
                string own = other.Text1;
                MethodInfo doubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
                Answer("OK", fill: f => Field<TextBox>(f, "textBox1").Text = "Many happy returns");
                doubleClick.Invoke(typed, new object[] { EventArgs.Empty });
                Answer("Cancel", fill: f => Field<ComboBox>(f, "comboBox1").SelectedItem = "DataSet");
                doubleClick.Invoke(typed, new object[] { EventArgs.Empty });
                string shown = null;
                Answer("OK", fill: f => shown = Field<TextBox>(f, "textBox1").Text);
                doubleClick.Invoke(other, new object[] { EventArgs.Empty });
                Assert.Equal(own, shown);
                Assert.Equal(own, other.Text1);
            });
        }

        /// <summary>How many bars cross the barcode's picture a third of the way down.</summary>
        static int Bars(Image picture)
        {
            Bitmap bitmap = new Bitmap(picture);
            int bars = 0;
            for (int x = 0; x < bitmap.Width; x++)
                if (bitmap.GetPixel(x, bitmap.Height / 3).GetBrightness() < 0.5f && (x == 0 || bitmap.GetPixel(x - 1, bitmap.Height / 3).GetBrightness() >= 0.5f)) bars++;
            return bars;
        }

        /// <summary>Double-clicks the barcode and sets its editor to the encoding and value; later answers the windows that follow.</summary>
        static void EditBarcode(UserControl2 barcode, string encoding, string value, Action<Form> seen = null, Action later = null)
        {
            Answer("OK", fill: f =>
            {
                seen?.Invoke(f);
                Field<ComboBox>(f, "comboBox1").SelectedItem = encoding;
                Field<TextBox>(f, "textBox1").Text = value;
            });
            later?.Invoke();
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(barcode, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void DoubleClickingABarcodeOpensTheBarcodeEditorAndTheNewCodeIsShown()
        {
            UserControl2 barcode = null;
            Run(() =>
            {
                NewCard();
                Main.toolshape("Barcode");
                barcode = Elements(Face).Single();
                EditBarcode(barcode, "Code 128", "HELLO123");
                Assert.Equal("Code 128", barcode.barencode);
                // Start, eight characters and check symbol of three bars each, and a stop of four.
                Assert.Equal(34, Bars(barcode.img));
            });
            // The editor opens again showing the barcode's settings.
            string shown = null;
            Run(() =>
            {
                EditBarcode(barcode, "EAN-13", "5901234123457", f => shown = Field<ComboBox>(f, "comboBox1").Text + " " + Field<TextBox>(f, "textBox1").Text);
                Assert.Equal("Code 128 HELLO123", shown);
                Assert.Equal("5901234123457", barcode.Text1);
                // Twelve digits of two bars each and three guards: 30 bars.
                Assert.Equal(30, Bars(barcode.img));
                Assert.Equal(barcode.Size, barcode.img.Size);
            });
        }

        [Fact]
        public void AValueTheEncodingRefusesIsToldAndTheBarcodeStaysAsItWas()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Barcode");
                UserControl2 barcode = Elements(Face).Single();
                Image before = barcode.img;
                string told = null;
                EditBarcode(barcode, "EAN-13", "HAPPYBIRTHDAY", later: () =>
                {
                    Answer("OK", fill: f => told = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    Answer("Cancel");
                });
                Assert.Contains("digit", told);
                Assert.Same(before, barcode.img);
                Assert.Equal("UPC-A", barcode.barencode);
                Assert.Equal("038000356216", barcode.Text1);
            });
        }

        [Fact]
        public void TheInvitationMessageAddsItsDetailsAsTextOnTheFace()
        {
            Run(() =>
            {
                NewCard();
                Answer("OK", fill: f =>
                {
                    Field<TextBox>(f, "textBox1").Text = "Sam";
                    Field<TextBox>(f, "textBox2").Text = "Come and celebrate";
                });
                Click(Main, "messageToolStripMenuItem");
                string[] texts = Elements(Face).Where(e => e.Name == "TextLabel").Select(e => e.Text1).ToArray();
                Assert.Contains(texts, t => t.Contains("Sam"));
                Assert.Contains(texts, t => t.Contains("Come and celebrate"));
            });
        }
    }
}
