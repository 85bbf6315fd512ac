/*
 * UI tests that drive the main form and its card face through the helpers imported from Ui, each
 * test running its body inside Run. Every test starts a fresh card with NewCard, acts on form
 * controls, and then checks the face and its elements. Two tests first write a small single-colour
 * PNG, so the test can predict the colour of any pixel the face shows.
 */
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

    public class ViewTests
    {
        [Fact]
        public void ZoomResizesTheFaceAndItsElements()
        {
            Run(() =>
            {
                NewCard(120, 100, "radioButton1");
                Main.toolshape("Rectangle");
                UserControl2 element = Elements(Face).Single();
                Size face = Face.Size, size = element.Size;
                Main.tZoom.SelectedItem = "200%";
                Pump();
                // The range allows two pixels either way around double the old size, which leaves
                // room for rounding when scaling.
                Assert.InRange(Face.Width, face.Width * 2 - 2, face.Width * 2 + 2);
                Assert.InRange(Face.Height, face.Height * 2 - 2, face.Height * 2 + 2);
                Assert.InRange(element.Width, size.Width * 2 - 2, size.Width * 2 + 2);
                Main.tZoom.SelectedItem = "100%";
                Pump();
                // Going back to 100% must restore the exact original size, not just a size within
                // tolerance.
                Assert.Equal(face, Face.Size);
            });
        }

        [Fact]
        public void ABackgroundImageIsShownAndTheBrightnessBarLightensIt()
        {
            string file = Path.Combine(Path.GetTempPath(), "zalvilin-background.png");
            using (Bitmap picture = new Bitmap(40, 40))
            {
                // A uniform grey fill makes the brightness at (20,20) depend only on the
                // brightness setting.
                using (Graphics g = Graphics.FromImage(picture)) g.Clear(Color.FromArgb(60, 60, 60));
                picture.Save(file, ImageFormat.Png);
            }
            Run(() =>
            {
                NewCard();
                Answer("Open", file);
                Click(Main, "SelectImage");
                Assert.Equal("Image", Face.ctype);
                float before = new Bitmap(Face.dskimg).GetPixel(20, 20).GetBrightness();
                Main.trackBar2.Value = 5;
                // Setting Value does not raise Scroll, and OnScroll is protected, so it is invoked
                // through reflection to make the form's scroll handling run.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Main.trackBar2, new object[] { EventArgs.Empty });
                // GetBrightness is on a 0 to 1 scale, so the pixel must lighten by more than a
                // tenth of that range.
                Assert.True(new Bitmap(Face.dskimg).GetPixel(20, 20).GetBrightness() > before + 0.1f);
                Assert.Equal(5, Face.brightness);
            });
        }

        [Fact]
        public void ASymbolButtonAddsThatSymbolToTheFace()
        {
            Run(() =>
            {
                NewCard();
                Main.tabControl1.SelectedIndex = 1;
                Pump();
                Button symbol = Main.panel3.Controls.OfType<Button>().First();
                Mouse(symbol, "Click");
                UserControl2 element = Elements(Face).Single();
                Assert.Equal(symbol.Text, element._wingfonttext);
                Assert.Equal(symbol.Font.Name, element._wingfontname);
                // With a shadow the symbol lies over its shadow: where the symbol alone lies it keeps
                // its own colour, and where the shadow alone lies it takes the shadow colour.
                element.shdwcolr = Color.Red;
                // The shadow offset of 6 in both directions matches the x - 6, y - 6 lookup in the
                // scan below.
                element.dupshdw1 = element.dupshdw2 = 6;
                Bitmap plain = Render(Face);
                element.shadowcheck = true;
                Bitmap shadowed = Render(Face);
                // A pixel counts as blue or red only when that channel beats the other by more
                // than 60.
                Func<Color, bool> blue = c => c.B > c.R + 60, red = c => c.R > c.B + 60;
                int glyph = 0, glyphRed = 0, shadow = 0, shadowRed = 0;
                // Starting 6 pixels in keeps the offset lookup inside the element, and the
                // Math.Min bounds keep GetPixel inside the face bitmap.
                for (int x = element.Left + 6; x < Math.Min(element.Right, Face.Width); x++)
                    for (int y = element.Top + 6; y < Math.Min(element.Bottom, Face.Height); y++)
                    {
                        // Here means the plain symbol covers this pixel, and behind means it
                        // covers the pixel the shadow offset maps here.
                        bool here = blue(plain.GetPixel(x, y)), behind = blue(plain.GetPixel(x - 6, y - 6));
                        if (here && !behind) { glyph++; if (red(shadowed.GetPixel(x, y))) glyphRed++; }
                        if (!here && behind) { shadow++; if (red(shadowed.GetPixel(x, y))) shadowRed++; }
                    }
                // Both regions need more than 20 pixels so the counts below mean something.
                Assert.True(glyph > 20 && shadow > 20);
                Assert.Equal(0, glyphRed);
                // At least nine tenths of the shadow-only pixels must be red: with 50 such pixels,
                // 50 * 9 / 10 gives 45.
                Assert.InRange(shadowRed, shadow * 9 / 10, shadow);
            });
        }

        [Fact]
        public void AnImageChosenInTheLibraryBecomesTheFaceBackground()
        {
            // The image goes into a Library folder beside the executable, where the library form
            // finds it.
            string library = Path.Combine(Application.StartupPath, "Library");
            Directory.CreateDirectory(library);
            using (Bitmap picture = new Bitmap(30, 20))
            {
                using (Graphics g = Graphics.FromImage(picture)) g.Clear(Color.Teal);
                picture.Save(Path.Combine(library, "teal.png"), ImageFormat.Png);
            }
            Run(() =>
            {
                NewCard();
                Click(Main, "Libraryimage");
                Assert.True(libraryimages.libimgfrm.Visible);
                ListView images = Field<ListView>(libraryimages.libimgfrm, "listView1");
                // Single fails the test unless exactly one item's text starts with "teal".
                ListViewItem teal = images.Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith("teal"));
                teal.Selected = true;
                // OnDoubleClick is protected, so it is invoked through reflection to act as a
                // double-click on the selected item.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(images, new object[] { EventArgs.Empty });
                Pump();
                Assert.Equal("Image", Face.ctype);
                Assert.Equal(Color.Teal.ToArgb(), new Bitmap(Face.dskimg).GetPixel(5, 5).ToArgb());
                // After button2 is clicked, the library form must no longer be visible.
                Click(libraryimages.libimgfrm, "button2");
                Assert.False(libraryimages.libimgfrm.Visible);
            });
        }
    }
}
