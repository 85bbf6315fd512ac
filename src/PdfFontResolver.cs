using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace ZalviLin
{
    /// <summary>
    /// Finds the font files PDFsharp embeds: fontconfig (fc-match) picks the installed TrueType face nearest
    /// to the family asked for, so "Arial Black" bold falls back to a bold sans face where Arial is missing.
    /// Without fontconfig, PDFsharp's own platform lookup (Windows fonts) is used.
    /// </summary>
    public class PdfFontResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("fc-match", "-f \"%{weight}|%{slant}|%{file}\" \"" + familyName + ":fontformat=TrueType" + (bold ? ":bold" : "") + (italic ? ":italic" : "") + "\"");
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                using (Process fcmatch = Process.Start(info))
                {
                    string[] found = fcmatch.StandardOutput.ReadToEnd().Split('|');
                    fcmatch.WaitForExit();
                    // Bold or italic the face lacks is simulated.
                    int weight;
                    if (found.Length == 3 && File.Exists(found[2]))
                        return new FontResolverInfo(found[2], bold && !(int.TryParse(found[0], out weight) && weight >= 200), italic && found[1] == "0");
                }
            }
            catch (Win32Exception)
            {
            }
            return PlatformFontResolver.ResolveTypeface(familyName, bold, italic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }

    public static class PdfImage
    {
        /// <summary>
        /// A GDI+ image as a PDF image, by way of PNG (PDFsharp's core build reads images from streams only).
        /// </summary>
        public static XImage FromGdiPlusImage(Image image)
        {
            MemoryStream png = new MemoryStream();
            image.Save(png, ImageFormat.Png);
            png.Position = 0;
            return XImage.FromStream(png);
        }
    }
}
