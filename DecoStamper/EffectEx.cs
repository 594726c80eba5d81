using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace DecoStamper
{
    /// <summary>
    /// System.Drawing による画像効果 (グレースケール、エンボス、レリーフ合成、回転、射影、波形)
    /// </summary>
    public static class EffectEx
    {
        /// <summary>
        /// 指定角度に回転した矩形を囲む大きさ
        /// </summary>
        public static Size GetRotatedSize(Size size, int degrees)
        {
            double radian = degrees * Math.PI / 180;
            double cos = Math.Abs(Math.Cos(radian));
            double sin = Math.Abs(Math.Sin(radian));
            // The small margin keeps 90 degrees from growing by a pixel through rounding error.
            int w = (int)Math.Ceiling(size.Width * cos + size.Height * sin - 1e-6);
            int h = (int)Math.Ceiling(size.Width * sin + size.Height * cos - 1e-6);
            return new Size(w, h);
        }

        /// <summary>
        /// 8bpp グレースケール画像を作成; a pixel with any alpha keeps its own grey, and only a
        /// fully transparent one counts as white.
        /// </summary>
        public static Bitmap GrayFilter(Bitmap bitmap)
        {
            int[] src = ReadPixels(bitmap);
            byte[] gray = new byte[src.Length];
            for (int i = 0; i < src.Length; i++)
            {
                Color c = Color.FromArgb(src[i]);
                gray[i] = c.A == 0 ? (byte)255 : (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
            }
            return CreateGrayBitmap(bitmap.Width, bitmap.Height, gray);
        }

        /// <summary>
        /// エンボス: convolution by mask[row, column], divided by divisor, plus offset, clamped.
        /// </summary>
        public static Bitmap EmbossFilter(Bitmap gray, float[,] mask, int divisor, int offset)
        {
            int w = gray.Width;
            int h = gray.Height;
            byte[] src = ReadGray(gray);
            byte[] dst = new byte[src.Length];
            int cy = mask.GetLength(0) / 2;
            int cx = mask.GetLength(1) / 2;
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    float sum = 0;
                    for (int my = 0; my < mask.GetLength(0); my++)
                    {
                        int sy = Math.Min(h - 1, Math.Max(0, y + my - cy));
                        for (int mx = 0; mx < mask.GetLength(1); mx++)
                        {
                            int sx = Math.Min(w - 1, Math.Max(0, x + mx - cx));
                            sum += mask[my, mx] * src[sy * w + sx];
                        }
                    }
                    dst[y * w + x] = (byte)Math.Min(255, Math.Max(0, (int)Math.Round(sum / divisor) + offset));
                }
            }
            return CreateGrayBitmap(w, h, dst);
        }

        /// <summary>
        /// レリーフ合成: 128 leaves a pixel as it is, a lighter grey blends it toward white and a
        /// darker one toward black, as far as the grey lies from 128; dst keeps its own alpha.
        /// </summary>
        public static void AlphaFilter(ref Bitmap dst, Bitmap gray)
        {
            int w = dst.Width;
            int h = dst.Height;
            int[] pixels = ReadPixels(dst);
            byte[] map = ReadGray(gray);
            for (int y = 0; y < Math.Min(h, gray.Height); y++)
            {
                for (int x = 0; x < Math.Min(w, gray.Width); x++)
                {
                    int g = map[y * gray.Width + x];
                    Color c = Color.FromArgb(pixels[y * w + x]);
                    double t = g >= 128 ? (g - 128) / 127.0 : (128 - g) / 128.0;
                    int target = g >= 128 ? 255 : 0;
                    pixels[y * w + x] = Color.FromArgb(c.A,
                        (int)Math.Round(c.R + (target - c.R) * t),
                        (int)Math.Round(c.G + (target - c.G) * t),
                        (int)Math.Round(c.B + (target - c.B) * t)).ToArgb();
                }
            }
            dst = CreateArgbBitmap(w, h, pixels);
        }

        /// <summary>
        /// グレースケール画像を中心で回転; uncovered corners are the neutral 128.
        /// </summary>
        public static Bitmap RotateGrayScaleImage(Bitmap gray, int degrees)
        {
            int w = gray.Width;
            int h = gray.Height;
            int[] src = ReadPixels(gray);
            Size size = GetRotatedSize(gray.Size, degrees);
            int[] dst = new int[size.Width * size.Height];
            double radian = degrees * Math.PI / 180;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);
            for (int y = 0; y < size.Height; y++)
            {
                for (int x = 0; x < size.Width; x++)
                {
                    // Clockwise on screen, as WPF's RotateTransform: the inverse maps back.
                    double dx = x + 0.5 - size.Width / 2.0;
                    double dy = y + 0.5 - size.Height / 2.0;
                    double sx = dx * cos + dy * sin + w / 2.0 - 0.5;
                    double sy = -dx * sin + dy * cos + h / 2.0 - 0.5;
                    dst[y * size.Width + x] = Sample(src, w, h, sx, sy);
                }
            }
            return CreateGrayBitmap(size.Width, size.Height, NeutralGrayLevels(dst));
        }

        /// <summary>
        /// 射影変換: horz narrows the right edge to (1 - horz) of its height (the left edge when
        /// negative), vert narrows the bottom edge (the top when negative), edges centred. A grey
        /// image stays grey, with the neutral 128 where nothing covers it.
        /// </summary>
        public static Bitmap ProjectionTransform(Bitmap bitmap, double horz, double vert)
        {
            int w = bitmap.Width;
            int h = bitmap.Height;
            int[] src = ReadPixels(bitmap);
            int[] dst = new int[w * h];
            for (int y = 0; y < h; y++)
            {
                double scaleX = EdgeScale(vert, h > 1 ? y / (double)(h - 1) : 0);
                for (int x = 0; x < w; x++)
                {
                    double scaleY = EdgeScale(horz, w > 1 ? x / (double)(w - 1) : 0);
                    if (scaleX <= 0 || scaleY <= 0)
                    {
                        continue;
                    }
                    double sx = (w - 1) / 2.0 + (x - (w - 1) / 2.0) / scaleX;
                    double sy = (h - 1) / 2.0 + (y - (h - 1) / 2.0) / scaleY;
                    dst[y * w + x] = Sample(src, w, h, sx, sy);
                }
            }
            return CreateResultBitmap(bitmap, w, h, dst);
        }

        /// <summary>
        /// 波形変換: horizontal moves each column up or down by a sine of period waveLength x
        /// width and amplitude waveHeight x height / 2; vertical moves rows sideways. The canvas
        /// grows by the amplitude on both sides. A grey image stays grey, with the neutral 128
        /// where nothing covers it.
        /// </summary>
        public static Bitmap WaveTransform(Bitmap bitmap, bool horizontal, double waveLength, double waveHeight)
        {
            int w = bitmap.Width;
            int h = bitmap.Height;
            int[] src = ReadPixels(bitmap);
            double amplitude = waveHeight * (horizontal ? h : w) / 2;
            double period = waveLength * (horizontal ? w : h);
            int margin = (int)Math.Ceiling(amplitude);
            int dw = horizontal ? w : w + margin * 2;
            int dh = horizontal ? h + margin * 2 : h;
            int[] dst = new int[dw * dh];
            for (int y = 0; y < dh; y++)
            {
                for (int x = 0; x < dw; x++)
                {
                    double along = horizontal ? x : y;
                    double shift = period > 0 ? amplitude * Math.Sin(2 * Math.PI * along / period) : 0;
                    double sx = horizontal ? x : x - margin - shift;
                    double sy = horizontal ? y - margin - shift : y;
                    dst[y * dw + x] = Sample(src, w, h, sx, sy);
                }
            }
            return CreateResultBitmap(bitmap, dw, dh, dst);
        }

        /// <summary>
        /// Share of the edge kept at position t (0..1) across the image for a depth -1..1.
        /// </summary>
        private static double EdgeScale(double depth, double t)
        {
            return depth >= 0 ? 1 - depth * t : 1 + depth * (1 - t);
        }

        /// <summary>
        /// Bilinear sample in ARGB, weighted by alpha; outside the image is transparent.
        /// </summary>
        private static int Sample(int[] pixels, int w, int h, double x, double y)
        {
            int x0 = (int)Math.Floor(x);
            int y0 = (int)Math.Floor(y);
            double fx = x - x0;
            double fy = y - y0;
            double a = 0, r = 0, g = 0, b = 0;
            for (int j = 0; j < 2; j++)
            {
                for (int i = 0; i < 2; i++)
                {
                    int px = x0 + i;
                    int py = y0 + j;
                    if (px < 0 || py < 0 || px >= w || py >= h)
                    {
                        continue;
                    }
                    double weight = (i == 0 ? 1 - fx : fx) * (j == 0 ? 1 - fy : fy);
                    Color c = Color.FromArgb(pixels[py * w + px]);
                    double wa = weight * c.A;
                    a += wa;
                    r += wa * c.R;
                    g += wa * c.G;
                    b += wa * c.B;
                }
            }
            if (a < 0.5)
            {
                return 0;
            }
            return Color.FromArgb((int)Math.Round(a), (int)Math.Round(r / a), (int)Math.Round(g / a), (int)Math.Round(b / a)).ToArgb();
        }

        /// <summary>
        /// Pixels as 32bpp ARGB; 8bpp indexed images are read through their palette.
        /// </summary>
        private static int[] ReadPixels(Bitmap bitmap)
        {
            int w = bitmap.Width;
            int h = bitmap.Height;
            int[] pixels = new int[w * h];
            if (bitmap.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                byte[] indices = ReadBytes(bitmap, PixelFormat.Format8bppIndexed, w);
                Color[] palette = bitmap.Palette.Entries;
                for (int i = 0; i < pixels.Length; i++)
                {
                    pixels[i] = palette[indices[i]].ToArgb();
                }
                return pixels;
            }
            byte[] bytes = ReadBytes(bitmap, PixelFormat.Format32bppArgb, w * 4);
            Buffer.BlockCopy(bytes, 0, pixels, 0, bytes.Length);
            return pixels;
        }

        /// <summary>
        /// Grey levels of a grey image, whatever its pixel format.
        /// </summary>
        private static byte[] ReadGray(Bitmap gray)
        {
            int[] pixels = ReadPixels(gray);
            byte[] levels = new byte[pixels.Length];
            for (int i = 0; i < pixels.Length; i++)
            {
                levels[i] = Color.FromArgb(pixels[i]).R;
            }
            return levels;
        }

        private static byte[] ReadBytes(Bitmap bitmap, PixelFormat format, int rowBytes)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, format);
            byte[] bytes = new byte[rowBytes * bitmap.Height];
            for (int y = 0; y < bitmap.Height; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, bytes, y * rowBytes, rowBytes);
            }
            bitmap.UnlockBits(data);
            return bytes;
        }

        private static void WriteBytes(Bitmap bitmap, byte[] bytes, int rowBytes)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            for (int y = 0; y < bitmap.Height; y++)
            {
                Marshal.Copy(bytes, y * rowBytes, data.Scan0 + y * data.Stride, rowBytes);
            }
            bitmap.UnlockBits(data);
        }

        private static Bitmap CreateGrayBitmap(int w, int h, byte[] levels)
        {
            Bitmap bitmap = new Bitmap(w, h, PixelFormat.Format8bppIndexed);
            ColorPalette palette = bitmap.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            bitmap.Palette = palette;
            WriteBytes(bitmap, levels, w);
            return bitmap;
        }

        /// <summary>
        /// Transformed pixels as an image of the source's kind: an 8bpp grey source gives an 8bpp
        /// grey image whose uncovered pixels are the neutral 128, any other a 32bpp ARGB image.
        /// </summary>
        private static Bitmap CreateResultBitmap(Bitmap source, int w, int h, int[] pixels)
        {
            if (source.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                return CreateArgbBitmap(w, h, pixels);
            }
            return CreateGrayBitmap(w, h, NeutralGrayLevels(pixels));
        }

        /// <summary>
        /// Grey levels of resampled grey pixels; uncovered (transparent) ones are the neutral 128.
        /// </summary>
        private static byte[] NeutralGrayLevels(int[] pixels)
        {
            byte[] levels = new byte[pixels.Length];
            for (int i = 0; i < pixels.Length; i++)
            {
                Color c = Color.FromArgb(pixels[i]);
                levels[i] = c.A == 0 ? (byte)128 : c.R;
            }
            return levels;
        }

        private static Bitmap CreateArgbBitmap(int w, int h, int[] pixels)
        {
            Bitmap bitmap = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            byte[] bytes = new byte[pixels.Length * 4];
            Buffer.BlockCopy(pixels, 0, bytes, 0, bytes.Length);
            WriteBytes(bitmap, bytes, w * 4);
            return bitmap;
        }
    }
}
