/*
 * Keeps one matrix, m, that starts as the identity. ScaleColors, TranslateColors and RotateHue
 * each build a fresh identity-based matrix and fold it into m through Multiply, and Adjust hands m
 * to GDI+ to redraw a bitmap. The order of calls matters because matrix products do not commute,
 * and RotateHue always appends.
 */
namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    // A 5x5 GDI+ colour matrix that is built up by scaling, translating and hue rotation, then applied to a bitmap.
    public class QColorMatrix11
    {
        public enum MatrixOrder
        {
            MatrixOrderPrepend = 0,
            MatrixOrderAppend = 1
        }

        /// <summary>
        /// Rows and columns 0-3 are red, green, blue and alpha. Row 4 multiplies the constant fifth
        /// component 1 of each colour vector, so it holds offsets.
        /// </summary>
        private float[][] m;

        public QColorMatrix11()
        {
            m = Identity();
        }

        private static float[][] Identity()
        {
            float[][] id = new float[5][];
            for (int i = 0; i < 5; i++)
            {
                id[i] = new float[5];
                id[i][i] = 1f;
            }
            return id;
        }

        // GDI+ multiplies row vectors (v * M), so appending a matrix applies it after the current one.
        private void Multiply(float[][] matrix, MatrixOrder order)
        {
            // Append forms m x matrix, prepend forms matrix x m. With m scaling by 2, appending a
            // translation of 0.1 turns 0.3 into 0.3*2+0.1 = 0.7, while prepending it gives
            // (0.3+0.1)*2 = 0.8.
            float[][] a = (order == MatrixOrder.MatrixOrderAppend) ? m : matrix;
            float[][] b = (order == MatrixOrder.MatrixOrderAppend) ? matrix : m;
            float[][] temp = new float[5][];
            for (int y = 0; y < 5; y++)
            {
                temp[y] = new float[5];
                for (int x = 0; x < 5; x++)
                {
                    float t = 0f;
                    for (int i = 0; i < 5; i++)
                    {
                        t += a[y][i] * b[i][x];
                    }
                    temp[y][x] = t;
                }
            }
            m = temp;
        }

        public void ScaleColors(float scale, MatrixOrder order)
        {
            float[][] s = Identity();
            s[0][0] = scale;
            s[1][1] = scale;
            s[2][2] = scale;
            Multiply(s, order);
        }

        public void TranslateColors(float offset, MatrixOrder order)
        {
            float[][] t = Identity();
            // Offsets are in the 0-1 range of a channel, so 0.1 adds about 25 of 255 to red, green
            // and blue; alpha is left alone.
            t[4][0] = offset;
            t[4][1] = offset;
            t[4][2] = offset;
            Multiply(t, order);
        }

        // Rotates the colours by phi degrees around the grey axis (1,1,1); greys stay grey.
        public void RotateHue(float phi)
        {
            double rad = phi * Math.PI / 180.0;
            float c = (float)Math.Cos(rad);
            float s = (float)Math.Sin(rad) / (float)Math.Sqrt(3.0);
            // Each of the first three rows sums to c + 3k = 1, which is why greys are kept. At phi
            // 0, c is 1 and s and k are 0, giving the identity.
            float k = (1f - c) / 3f;
            float[][] r = Identity();
            r[0][0] = c + k; r[0][1] = k + s; r[0][2] = k - s;
            r[1][0] = k - s; r[1][1] = c + k; r[1][2] = k + s;
            r[2][0] = k + s; r[2][1] = k - s; r[2][2] = c + k;
            Multiply(r, MatrixOrder.MatrixOrderAppend);
        }

        private ColorMatrix ToColorMatrix()
        {
            return new ColorMatrix(m);
        }

        // Draws bmp through the matrix and the given gamma into a new bitmap.
        public Image Adjust(Bitmap bmp, float gamma)
        {
            // The result is always 32-bit ARGB whatever bmp's format is, and disposing it is left
            // to the caller.
            Bitmap result = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
            using (ImageAttributes attributes = new ImageAttributes())
            using (Graphics g = Graphics.FromImage(result))
            {
                attributes.SetColorMatrix(ToColorMatrix());
                attributes.SetGamma(gamma);
                g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
