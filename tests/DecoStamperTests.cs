using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using DecoStamper;
using Xunit;

namespace Tests
{
    public class EffectExTests
    {
        private static Bitmap Filled(int w, int h, Color color)
        {
            Bitmap bitmap = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }

        private static Bitmap Gray(int w, int h, int level)
        {
            return EffectEx.GrayFilter(Filled(w, h, Color.FromArgb(level, level, level)));
        }

        [Fact]
        public void RotatedSizeBoundsTheTurnedRectangle()
        {
            Assert.Equal(new Size(100, 50), EffectEx.GetRotatedSize(new Size(100, 50), 0));
            Assert.Equal(new Size(50, 100), EffectEx.GetRotatedSize(new Size(100, 50), 90));
            Assert.Equal(new Size(107, 107), EffectEx.GetRotatedSize(new Size(100, 50), 45));
        }

        [Fact]
        public void GrayFilterKeepsTheGreyOfAnyAlphaAndMakesTransparentWhite()
        {
            Bitmap src = Filled(4, 2, Color.Transparent);
            src.SetPixel(0, 0, Color.Black);
            src.SetPixel(1, 0, Color.FromArgb(128, 100, 100, 100));
            Bitmap gray = EffectEx.GrayFilter(src);
            Assert.Equal(PixelFormat.Format8bppIndexed, gray.PixelFormat);
            Assert.Equal(0, gray.GetPixel(0, 0).R);
            Assert.InRange(gray.GetPixel(1, 0).R, 99, 101);
            Assert.Equal(255, gray.GetPixel(3, 1).R);
        }

        [Fact]
        public void EmbossOfFlatImageIsTheOffsetAndAnEdgeIsNot()
        {
            float[,] mask = { { 1, 1, 0 }, { 1, 0, -1 }, { 0, -1, -1 } };
            Bitmap flat = EffectEx.EmbossFilter(Gray(5, 5, 200), mask, 1, 128);
            Assert.Equal(128, flat.GetPixel(2, 2).R);
            Assert.Equal(128, flat.GetPixel(0, 4).R);

            Bitmap text = Filled(6, 6, Color.White);
            using (Graphics g = Graphics.FromImage(text))
            {
                g.FillRectangle(Brushes.Black, 2, 0, 2, 6);
            }
            Bitmap edge = EffectEx.EmbossFilter(EffectEx.GrayFilter(text), mask, 1, 128);
            // The band's left edge sees white on the kernel's lit side, its right edge on the
            // shaded side; both clamp.
            Assert.Equal(255, edge.GetPixel(2, 3).R);
            Assert.Equal(0, edge.GetPixel(3, 3).R);
        }

        [Fact]
        public void AlphaFilterLightensDarkensAndKeepsAlpha()
        {
            Color colour = Color.FromArgb(100, 40, 80, 120);
            int[] levels = { 128, 255, 0, 192 };
            Color[] expected =
            {
                colour,
                Color.FromArgb(100, 255, 255, 255),
                Color.FromArgb(100, 0, 0, 0),
                Color.FromArgb(100, 148, 168, 188),
            };
            for (int i = 0; i < levels.Length; i++)
            {
                Bitmap dst = Filled(2, 2, colour);
                EffectEx.AlphaFilter(ref dst, Gray(2, 2, levels[i]));
                Color c = dst.GetPixel(1, 1);
                Assert.Equal(expected[i].A, c.A);
                // Graphics.Clear stores the semi-transparent colour premultiplied, losing a little.
                Assert.InRange(c.R, expected[i].R - 3, expected[i].R + 3);
                Assert.InRange(c.G, expected[i].G - 3, expected[i].G + 3);
                Assert.InRange(c.B, expected[i].B - 3, expected[i].B + 3);
            }
        }

        [Fact]
        public void RotatedGrayFillsUncoveredCornersWithNeutral()
        {
            Bitmap rotated = EffectEx.RotateGrayScaleImage(Gray(40, 20, 0), 45);
            Assert.Equal(EffectEx.GetRotatedSize(new Size(40, 20), 45), rotated.Size);
            Assert.Equal(PixelFormat.Format8bppIndexed, rotated.PixelFormat);
            Assert.Equal(128, rotated.GetPixel(0, 0).R);
            Assert.Equal(0, rotated.GetPixel(rotated.Width / 2, rotated.Height / 2).R);
        }

        private static int CoveredRows(Bitmap bitmap, int x)
        {
            int count = 0;
            for (int y = 0; y < bitmap.Height; y++)
            {
                if (bitmap.GetPixel(x, y).A > 128)
                {
                    count++;
                }
            }
            return count;
        }

        private static int CoveredColumns(Bitmap bitmap, int y)
        {
            int count = 0;
            for (int x = 0; x < bitmap.Width; x++)
            {
                if (bitmap.GetPixel(x, y).A > 128)
                {
                    count++;
                }
            }
            return count;
        }

        [Fact]
        public void ProjectionNarrowsTheChosenEdge()
        {
            Bitmap src = Filled(41, 41, Color.Red);
            Bitmap right = EffectEx.ProjectionTransform(src, 0.5, 0);
            Assert.Equal(41, CoveredRows(right, 0));
            Assert.InRange(CoveredRows(right, 40), 20, 22);
            Assert.Equal(0, right.GetPixel(40, 0).A);
            Assert.Equal(255, right.GetPixel(40, 20).A);

            Bitmap left = EffectEx.ProjectionTransform(src, -0.5, 0);
            Assert.InRange(CoveredRows(left, 0), 20, 22);
            Assert.Equal(41, CoveredRows(left, 40));

            Bitmap bottom = EffectEx.ProjectionTransform(src, 0, 0.5);
            Assert.Equal(41, CoveredColumns(bottom, 0));
            Assert.InRange(CoveredColumns(bottom, 40), 20, 22);

            // A grey relief map stays grey, neutral where nothing covers it.
            Bitmap map = EffectEx.ProjectionTransform(Gray(41, 41, 60), 0.5, 0);
            Assert.Equal(PixelFormat.Format8bppIndexed, map.PixelFormat);
            Assert.Equal(128, map.GetPixel(40, 0).R);
            Assert.Equal(60, map.GetPixel(40, 20).R);
        }

        [Fact]
        public void WaveGrowsTheCanvasByTheAmplitude()
        {
            Bitmap src = Filled(40, 20, Color.Blue);
            Bitmap horizontal = EffectEx.WaveTransform(src, true, 1.0, 0.5);
            Assert.Equal(new Size(40, 30), horizontal.Size);
            // A quarter period in, the column has moved down by the whole amplitude; three
            // quarters in, up by it.
            Assert.Equal(0, horizontal.GetPixel(10, 0).A);
            Assert.Equal(255, horizontal.GetPixel(10, 29).A);
            Assert.Equal(255, horizontal.GetPixel(30, 0).A);
            Assert.Equal(0, horizontal.GetPixel(30, 29).A);

            Bitmap vertical = EffectEx.WaveTransform(src, false, 1.0, 0.5);
            Assert.Equal(new Size(60, 20), vertical.Size);

            Bitmap map = EffectEx.WaveTransform(Gray(40, 20, 60), true, 1.0, 0.5);
            Assert.Equal(PixelFormat.Format8bppIndexed, map.PixelFormat);
            Assert.Equal(128, map.GetPixel(10, 0).R);
            Assert.Equal(60, map.GetPixel(10, 29).R);
        }
    }

    public class MetadataLogUtilsTests
    {
        [Fact]
        public void TitleAndDateAreWrittenAndReadBack()
        {
            // libgdiplus drops EXIF when it saves a JPEG, so the tags are read back from the
            // loaded photo they were written into.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            using (Bitmap bitmap = new Bitmap(8, 8))
            {
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            using (Bitmap photo = new Bitmap(path))
            {
                string title;
                DateTime date;
                Metadata.GetTitleAndPhotoDate(photo, out title, out date);
                Assert.Equal("", title);
                Assert.Equal(DateTime.MinValue, date);

                Metadata.SetTitleAndPhotoDate(photo, "夏の思い出", new DateTime(2019, 3, 7, 9, 5, 0));
                Metadata.GetTitleAndPhotoDate(photo, out title, out date);
                Assert.Equal("夏の思い出", title);
                Assert.Equal(new DateTime(2019, 3, 7, 9, 5, 0), date);
            }
            File.Delete(path);
        }

        [Fact]
        public void LogWritesAndRotatesAt128KiB()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            Log.WriteLog(folder, new InvalidOperationException("first"));
            string log1 = Path.Combine(folder, "Log", "ErrorLog-1.txt");
            Assert.Contains("first", File.ReadAllText(log1));

            File.AppendAllText(log1, new string('x', 131072));
            Log.WriteLog(folder, new InvalidOperationException("second"));
            Assert.Contains("first", File.ReadAllText(Path.Combine(folder, "Log", "ErrorLog-2.txt")));
            Assert.DoesNotContain("first", File.ReadAllText(log1));
            Assert.Contains("second", File.ReadAllText(log1));

            Log.WriteLog(null, new InvalidOperationException("swallowed"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void UtilsFallBackToTheDefault()
        {
            Assert.Equal(12, Utils.StringToInt("12", 3));
            Assert.Equal(3, Utils.StringToInt("abc", 3));
            Assert.Equal(3, Utils.StringToInt(null, 3));
            Assert.Equal(0.5, Utils.StringToDouble("x", 0.5));
        }

        [Fact]
        public void FontFamiliesSortByName()
        {
            FontFamily[] families = { new FontFamily(GenericFontFamilies.Serif), new FontFamily(GenericFontFamilies.Monospace), new FontFamily(GenericFontFamilies.SansSerif) };
            Array.Sort(families, new FontFamilyComparer());
            for (int i = 1; i < families.Length; i++)
            {
                Assert.True(string.Compare(families[i - 1].Name, families[i].Name) <= 0);
            }
        }
    }
}
