// Stands in for the BarcodeLib library (not served by NuGet): the members this program calls. Symbologies
// ZXing.Net has are encoded by ZXing.Net, the others by the small encoders below; every code becomes a
// string of modules ('1' bar, '0' space, 'h' half-height bar) that Encode draws.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using ZXing;
using ZXing.OneD;

namespace BarcodeLib
{
    /// <summary>
    /// The enum lists only part of BarcodeLib's symbologies. The library's TYPE also has others,
    /// such as PHARMACODE and the variants of MSI and 2 of 5 with other check digits.
    /// </summary>
    public enum TYPE { UNSPECIFIED, UPCA, UPCE, UPC_SUPPLEMENTAL_2DIGIT, UPC_SUPPLEMENTAL_5DIGIT, EAN13, EAN8, Interleaved2of5, Standard2of5, CODE39, CODE39Extended, Codabar, PostNet, BOOKLAND, JAN13, MSI_Mod10, CODE11, LOGMARS, CODE128, CODE128A, CODE128B, CODE128C, ITF14, CODE93, TELEPEN, FIM }

    public enum LabelPositions { TOPLEFT, TOPCENTER, TOPRIGHT, BOTTOMLEFT, BOTTOMCENTER, BOTTOMRIGHT }

    public enum AlignmentPositions { CENTER, LEFT, RIGHT }

    public class Barcode
    {
        public bool IncludeLabel;
        public Font LabelFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        public LabelPositions LabelPosition = LabelPositions.BOTTOMCENTER;
        public AlignmentPositions Alignment = AlignmentPositions.CENTER;
        public RotateFlipType RotateFlipType = RotateFlipType.RotateNoneFlipNone;

        const string Code39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
        // Element widths (bar, space, bar, space, bar) of Code 11 for 0-9 and '-'.
        static readonly string[] Code11 = { "11112", "21112", "12112", "22111", "11212", "21211", "12211", "11122", "21121", "21111", "11211" };
        // Wide (1) and narrow (0) bars of 2 of 5 and full (1) and half (0) bars of PostNet, for 0-9.
        static readonly string[] TwoOfFive = { "00110", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "01010" };
        static readonly string[] PostNetBars = { "11000", "00011", "00101", "00110", "01001", "01010", "01100", "10001", "10010", "10100" };
        static readonly string[] EanL = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
        static readonly string[] Ean5Parity = { "GGLLL", "GLGLL", "GLLGL", "GLLLG", "LGGLL", "LLGGL", "LLLGG", "LGLGL", "LGLLG", "LLGLG" };
        static readonly string[] FimBars = { "110010011", "101101101", "110101011", "111010111" };

        /// <summary>
        /// Encodes data in the given symbology into a Width x Height image of fore-coloured bars on the back
        /// colour, each module a whole number of pixels wide, placed by Alignment, with the data as a label at
        /// LabelPosition when IncludeLabel, then turned by RotateFlipType. Data the symbology cannot carry, or
        /// a size too small for one pixel per module, throws.
        /// </summary>
        public Image Encode(TYPE iType, string StringToEncode, Color ForeColor, Color BackColor, int Width, int Height)
        {
            string modules = Modules(iType, StringToEncode);
            int labelHeight = IncludeLabel ? LabelFont.Height : 0;
            int barWidth = Width / modules.Length;
            int barHeight = Height - labelHeight;
            if (barWidth < 1 || barHeight < 1)
                throw new ArgumentException("Image size specified not large enough to draw image.");
            int left = (Width - barWidth * modules.Length) / 2;
            if (Alignment == AlignmentPositions.LEFT)
                left = 0;
            else if (Alignment == AlignmentPositions.RIGHT)
                left = Width - barWidth * modules.Length;
            bool labelOnTop = LabelPosition <= LabelPositions.TOPRIGHT;
            int top = labelOnTop ? labelHeight : 0;

            Bitmap image = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(image))
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                g.Clear(BackColor);
                for (int i = 0; i < modules.Length; i++)
                {
                    if (modules[i] == '1')
                        g.FillRectangle(brush, left + i * barWidth, top, barWidth, barHeight);
                    else if (modules[i] == 'h')
                        g.FillRectangle(brush, left + i * barWidth, top + barHeight / 2, barWidth, barHeight - barHeight / 2);
                }
                if (IncludeLabel)
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = (StringAlignment)((int)LabelPosition % 3);
                    format.LineAlignment = StringAlignment.Center;
                    g.DrawString(StringToEncode, LabelFont, brush, new RectangleF(0, labelOnTop ? 0 : barHeight, Width, labelHeight), format);
                }
            }
            image.RotateFlip(RotateFlipType);
            return image;
        }

        static string Modules(TYPE type, string data)
        {
            if (string.IsNullOrEmpty(data))
                throw new ArgumentException("Input data not allowed to be blank.");
            switch (type)
            {
                case TYPE.UPCA:
                    // UPC-A is EAN-13 with a leading 0.
                    Digits(data, 11, 12);
                    return Zx(new EAN13Writer(), "0" + data);
                case TYPE.UPCE:
                    return Zx(new UPCEWriter(), data.Length == 6 ? "0" + data : data);
                case TYPE.EAN13:
                    return Zx(new EAN13Writer(), data);
                case TYPE.JAN13:
                    if (!data.StartsWith("49"))
                        throw new ArgumentException("JAN-13 data must begin with 49.");
                    return Zx(new EAN13Writer(), data);
                case TYPE.BOOKLAND:
                    // A 10-digit ISBN drops its own check digit and takes the 978 prefix.
                    return Zx(new EAN13Writer(), data.Length == 10 ? "978" + data.Substring(0, 9) : data);
                case TYPE.EAN8:
                    return Zx(new EAN8Writer(), data);
                case TYPE.ITF14:
                    Digits(data, 13, 14);
                    string itf = data.Substring(0, 13) + Mod10(data.Substring(0, 13));
                    if (data.Length == 14 && itf != data)
                        throw new ArgumentException("ITF-14 check digit is wrong.");
                    return Zx(new ITFWriter(), itf);
                case TYPE.Interleaved2of5:
                    return Zx(new ITFWriter(), data);
                case TYPE.Codabar:
                    return Zx(new CodaBarWriter(), data);
                case TYPE.CODE39:
                case TYPE.LOGMARS:
                    if (data.Any(c => Code39Chars.IndexOf(c) < 0))
                        throw new ArgumentException("Code 39 allows only 0-9, A-Z and - . $ / + % space.");
                    return Zx(new Code39Writer(), data);
                case TYPE.CODE39Extended:
                    return Zx(new Code39Writer(), data);
                case TYPE.CODE93:
                    return Zx(new Code93Writer(), data);
                case TYPE.MSI_Mod10:
                    Digits(data);
                    return Zx(new MSIWriter(), data + Luhn(data));
                case TYPE.CODE128:
                    return Zx(new Code128Writer(), data);
                case TYPE.CODE128A:
                    return Zx(new Code128Writer(), data, "A");
                case TYPE.CODE128B:
                    return Zx(new Code128Writer(), data, "B");
                case TYPE.CODE128C:
                    return Zx(new Code128Writer(), data, "C");
                case TYPE.CODE11:
                    return Code11Modules(data);
                case TYPE.Standard2of5:
                    Digits(data);
                    StringBuilder s25 = new StringBuilder("313111");
                    foreach (char c in data)
                        foreach (char wide in TwoOfFive[c - '0'])
                            s25.Append(wide == '1' ? "31" : "11");
                    return Bars(s25 + "31113");
                case TYPE.PostNet:
                    Digits(data, 5, 6, 9, 11);
                    string bars = string.Concat(data.Select(c => PostNetBars[c - '0'])) + PostNetBars[(10 - data.Sum(c => c - '0') % 10) % 10];
                    return "10" + string.Concat(bars.Select(b => b == '1' ? "10" : "h0")) + "1";
                case TYPE.TELEPEN:
                    if (data.Any(c => c > 127))
                        throw new ArgumentException("Telepen allows only ASCII characters.");
                    int check = (127 - data.Sum(c => (int)c) % 127) % 127;
                    return Bars(string.Concat(("_" + data + (char)check + "z").Select(c => TelepenWidths(c))));
                case TYPE.FIM:
                    int fim = "ABCD".IndexOf(data.Trim().ToUpper());
                    if (data.Trim().Length != 1 || fim < 0)
                        throw new ArgumentException("FIM data must be A, B, C or D.");
                    return string.Join("0", FimBars[fim].ToCharArray());
                case TYPE.UPC_SUPPLEMENTAL_2DIGIT:
                    Digits(data, 2);
                    return Supplement(data, new[] { "LL", "LG", "GL", "GG" }[int.Parse(data) % 4]);
                case TYPE.UPC_SUPPLEMENTAL_5DIGIT:
                    Digits(data, 5);
                    int sum = 3 * (data[0] + data[2] + data[4] - 3 * '0') + 9 * (data[1] + data[3] - 2 * '0');
                    return Supplement(data, Ean5Parity[sum % 10]);
                default:
                    throw new ArgumentException("Unspecified encoding type.");
            }
        }

        // Modules of a ZXing.Net one-dimensional writer, without quiet zones.
        static string Zx(OneDimensionalCodeWriter writer, string data, string codeSet = null)
        {
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            if (codeSet != null)
                hints[EncodeHintType.FORCE_CODE_SET] = codeSet;
            return string.Concat(writer.encode(data, hints).Select(bar => bar ? '1' : '0'));
        }

        // Element widths, bar first and then alternately space and bar, as modules.
        static string Bars(string widths)
        {
            StringBuilder modules = new StringBuilder();
            for (int i = 0; i < widths.Length; i++)
                modules.Append(i % 2 == 0 ? '1' : '0', widths[i] - '0');
            return modules.ToString();
        }

        static void Digits(string data, params int[] lengths)
        {
            if (data.Any(c => c < '0' || c > '9') || (lengths.Length > 0 && !lengths.Contains(data.Length)))
                throw new ArgumentException("Data must be " + (lengths.Length > 0 ? string.Join(" or ", lengths) + " " : "") + "digits only.");
        }

        // GS1 check digit: weights 3 and 1 from the right.
        static int Mod10(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
                sum += (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            return (10 - sum % 10) % 10;
        }

        static int Luhn(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int d = (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 2 : 1);
                sum += d / 10 + d % 10;
            }
            return (10 - sum % 10) % 10;
        }

        // Code 11 with check character C, and K as well from ten characters on; narrow spaces between characters.
        static string Code11Modules(string data)
        {
            const string chars = "0123456789-";
            if (data.Any(c => chars.IndexOf(c) < 0))
                throw new ArgumentException("Code 11 allows only 0-9 and -.");
            string text = data;
            for (int k = 0; k < (data.Length >= 10 ? 2 : 1); k++)
            {
                int sum = 0;
                for (int i = 0; i < text.Length; i++)
                    sum += chars.IndexOf(text[text.Length - 1 - i]) * (i % (k == 0 ? 10 : 9) + 1);
                text += chars[sum % 11];
            }
            return Bars("11221" + string.Concat(text.Select(c => "1" + Code11[chars.IndexOf(c)])) + "1" + "11221");
        }

        // Telepen: the character with even parity in bit 7, least significant bit first; a 1 is narrow bar and
        // space, 00 wide bar and narrow space, 010 wide bar and space, 01..10 narrow bar and wide space at each end.
        static string TelepenWidths(char c)
        {
            int v = c;
            for (int b = 0; b < 7; b++)
                v ^= ((c >> b) & 1) << 7;
            StringBuilder widths = new StringBuilder();
            for (int i = 0; i < 8; )
            {
                if ((v >> i & 1) == 1)
                {
                    widths.Append("11");
                    i++;
                    continue;
                }
                int j = i + 1;
                while ((v >> j & 1) == 1)
                    j++;
                widths.Append(j == i + 1 ? "31" : j == i + 2 ? "33" : "13" + new string('1', 2 * (j - i - 3)) + "13");
                i = j + 1;
            }
            return widths.ToString();
        }

        // UPC 2- and 5-digit supplements: start 1011, digits in EAN sets L and G by the parity, joined by 01.
        static string Supplement(string data, string parity)
        {
            StringBuilder modules = new StringBuilder("1011");
            for (int i = 0; i < data.Length; i++)
            {
                string l = EanL[data[i] - '0'];
                modules.Append(i > 0 ? "01" : "");
                modules.Append(parity[i] == 'L' ? l : new string(l.Reverse().Select(m => m == '1' ? '0' : '1').ToArray()));
            }
            return modules.ToString();
        }
    }
}
