using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DecoStamper;
using Microsoft.Win32;

namespace MemoriesWallPaperChanger
{
    /// <summary>
    /// デスクトップ壁紙: loads the album, composes the photo fitted to the desktop with the
    /// calendar on it, and sets it as the wallpaper.
    /// </summary>
    public class Desktop
    {
        private const int MAX_PATH = 260;
        private const int SPI_SETDESKWALLPAPER = 20;
        private const int SPI_GETDESKWALLPAPER = 115;
        private const int SPIF_UPDATEINIFILE = 0x01;
        private const int SPIF_SENDWININICHANGE = 0x02;
        private const int ANIMATION_MILLISECONDS = 1000;
        private const int FOLD_STRIPS = 8;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool SystemParametersInfo(int uAction, int uParam, StringBuilder lpvParam, int fuWinIni);

        private static readonly Random random = new Random();

        public Calendar calendar;
        public Rectangle desktopRect;
        public List<ImageSource> imageSources = new List<ImageSource>();

        private Setting setting;
        private string originalWallPaper;
        private int currentIndex = -1;

        public Desktop(Setting setting)
        {
            this.setting = setting;
            desktopRect = SystemInformation.VirtualScreen;
            originalWallPaper = GetCurrentWallPaperPath();
            LoadImageSourceFiles();
        }

        /// <summary>
        /// The album's image files with their EXIF title and shooting date, then sorted.
        /// </summary>
        public void LoadImageSourceFiles()
        {
            imageSources.Clear();
            if (Directory.Exists(setting.albumFolder))
            {
                foreach (string file in Directory.GetFiles(setting.albumFolder))
                {
                    if (!FileOperation.IsImageFile(file))
                    {
                        continue;
                    }
                    ImageSource source = new ImageSource { filename = file, title = "", photoTime = DateTime.MinValue };
                    try
                    {
                        // Loaded from the file itself, which libgdiplus needs to read EXIF; the
                        // file is released on Dispose.
                        using (Bitmap image = new Bitmap(file))
                        {
                            Metadata.GetTitleAndPhotoDate(image, out source.title, out source.photoTime);
                        }
                    }
                    catch (Exception)
                    {
                        source.title = "";
                        source.photoTime = DateTime.MinValue;
                    }
                    source.modifiedTime = File.GetLastWriteTime(file);
                    imageSources.Add(source);
                }
            }
            Sort();
        }

        public void Sort()
        {
            if (setting.orderType == EnumOrderType.Random)
            {
                for (int i = imageSources.Count - 1; i > 0; i--)
                {
                    int j = random.Next(i + 1);
                    ImageSource temp = imageSources[i];
                    imageSources[i] = imageSources[j];
                    imageSources[j] = temp;
                }
            }
            else
            {
                ImageSource.Sort(imageSources, setting.orderType, setting.orderAscending);
            }
        }

        /// <summary>
        /// Sets the given file, else the next photo in order, as the wallpaper, after playing the
        /// transition from the wallpaper set now. startUp is true for the first change after
        /// start-up, which also writes the saved fit style.
        /// </summary>
        public void ChangeWallPaper(EnumAnimationMode animationMode, string filename, bool startUp)
        {
            if (imageSources.Count == 0)
            {
                return;
            }
            if (filename != null)
            {
                string name = filename.Substring(filename.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                currentIndex = Math.Max(0, imageSources.FindIndex(s => Path.GetFileName(s.filename) == name));
            }
            else
            {
                currentIndex = (currentIndex + 1) % imageSources.Count;
            }
            if (startUp)
            {
                SetWallPaperStyle();
            }
            using (Bitmap wallPaper = ComposeWallPaper(imageSources[currentIndex].filename))
            {
                if (animationMode != EnumAnimationMode.None)
                {
                    using (Bitmap current = GetCurrentWallPaper())
                    {
                        PlayAnimation(animationMode, current, wallPaper);
                    }
                }
                string path = GetWallPaperPath();
                wallPaper.Save(path, ImageFormat.Bmp);
                SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, path, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
            }
        }

        /// <summary>
        /// Desktop-sized picture: the photo placed by the fit style, the calendar centred at its
        /// position.
        /// </summary>
        private Bitmap ComposeWallPaper(string filename)
        {
            Bitmap wallPaper = new Bitmap(desktopRect.Width, desktopRect.Height);
            using (Graphics g = Graphics.FromImage(wallPaper))
            using (Image photo = Util.CreateImageFromFile(filename))
            {
                g.Clear(Color.Black);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                Rectangle whole = new Rectangle(Point.Empty, desktopRect.Size);
                if (setting.fitStyle == EnumWallPaperFitStyle.Tile)
                {
                    for (int y = 0; y < whole.Height; y += photo.Height)
                    {
                        for (int x = 0; x < whole.Width; x += photo.Width)
                        {
                            g.DrawImage(photo, x, y, photo.Width, photo.Height);
                        }
                    }
                }
                else
                {
                    // Span fills across the whole desktop, which is what fill does here too.
                    DrawPhoto(g, photo, whole, setting.fitStyle == EnumWallPaperFitStyle.Span ? EnumWallPaperFitStyle.FitPageWidth : setting.fitStyle);
                }
                if (calendar != null)
                {
                    using (Bitmap image = calendar.CreateImage())
                    {
                        if (image != null)
                        {
                            g.DrawImage(image, setting.calendarPosX - image.Width / 2, setting.calendarPosY - image.Height / 2, image.Width, image.Height);
                        }
                    }
                }
            }
            return wallPaper;
        }

        /// <summary>
        /// fill covers the bounds (cropped), fit shows the whole photo, stretch fills them,
        /// center places it 1:1; all centred.
        /// </summary>
        private static void DrawPhoto(Graphics g, Image photo, Rectangle bounds, EnumWallPaperFitStyle style)
        {
            double w = photo.Width;
            double h = photo.Height;
            if (style == EnumWallPaperFitStyle.Expand)
            {
                w = bounds.Width;
                h = bounds.Height;
            }
            else if (style != EnumWallPaperFitStyle.Center)
            {
                double ratioW = bounds.Width / w;
                double ratioH = bounds.Height / h;
                double ratio = (style == EnumWallPaperFitStyle.FitPageWidth) ? Math.Max(ratioW, ratioH) : Math.Min(ratioW, ratioH);
                w *= ratio;
                h *= ratio;
            }
            g.DrawImage(photo, new RectangleF((float)(bounds.X + (bounds.Width - w) / 2), (float)(bounds.Y + (bounds.Height - h) / 2), (float)w, (float)h));
        }

        private static string GetCurrentWallPaperPath()
        {
            StringBuilder path = new StringBuilder(MAX_PATH);
            SystemParametersInfo(SPI_GETDESKWALLPAPER, MAX_PATH, path, 0);
            return path.ToString();
        }

        /// <summary>
        /// The wallpaper set now, stretched over the desktop; black when its file is gone.
        /// </summary>
        private Bitmap GetCurrentWallPaper()
        {
            string path = GetCurrentWallPaperPath();
            Bitmap current = new Bitmap(desktopRect.Width, desktopRect.Height);
            using (Graphics g = Graphics.FromImage(current))
            {
                g.Clear(Color.Black);
                if (File.Exists(path))
                {
                    using (Image image = Util.CreateImageFromFile(path))
                    {
                        g.DrawImage(image, new Rectangle(Point.Empty, desktopRect.Size));
                    }
                }
            }
            return current;
        }

        /// <summary>
        /// About a second of frames in a borderless window over the desktop, behind the other
        /// windows and without taking the focus.
        /// </summary>
        private void PlayAnimation(EnumAnimationMode animationMode, Bitmap oldImage, Bitmap newImage)
        {
            using (AnimationForm form = new AnimationForm())
            using (Bitmap frame = new Bitmap(desktopRect.Width, desktopRect.Height))
            using (Graphics frameGraphics = Graphics.FromImage(frame))
            {
                form.Bounds = desktopRect;
                form.Show();
                form.SendToBack();
                using (Graphics g = form.CreateGraphics())
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    double progress;
                    do
                    {
                        progress = Math.Min(1.0, watch.ElapsedMilliseconds / (double)ANIMATION_MILLISECONDS);
                        DrawAnimationFrame(frameGraphics, oldImage, newImage, animationMode, setting.animationDirection, progress);
                        g.DrawImageUnscaled(frame, 0, 0);
                        // Lets the window show each frame (under Mono the drawing waits for
                        // the message loop).
                        Application.DoEvents();
                    } while (progress < 1.0);
                }
                form.Close();
            }
        }

        /// <summary>
        /// One frame of the transition from oldImage to newImage (both the frame's size) at
        /// progress 0 to 1; vertically the same moves run top to bottom instead of left to right.
        /// </summary>
        private static void DrawAnimationFrame(Graphics g, Image oldImage, Image newImage, EnumAnimationMode mode, EnumAnimationDirection direction, double progress)
        {
            bool vert = (direction == EnumAnimationDirection.Vert);
            double p = progress;
            double q = 1.0 - progress;
            g.Clear(Color.Black);
            switch (mode)
            {
                case EnumAnimationMode.Reveal:
                    // The old slides off, uncovering the new where it stands.
                    DrawBand(g, newImage, vert, 0, 1, 0, 1);
                    DrawBand(g, oldImage, vert, 0, q, p, 1);
                    break;
                case EnumAnimationMode.Push:
                    DrawBand(g, oldImage, vert, 0, q, p, 1);
                    DrawBand(g, newImage, vert, q, 1, 0, p);
                    break;
                case EnumAnimationMode.Flip:
                    // The old narrows to the centre line in the first half, the new widens out of
                    // it in the second.
                    double half = Math.Abs(1.0 - 2.0 * p) / 2;
                    DrawBand(g, p < 0.5 ? oldImage : newImage, vert, 0.5 - half, 0.5 + half, 0, 1);
                    break;
                case EnumAnimationMode.Cube:
                    DrawBand(g, oldImage, vert, 0, q, 0, 1);
                    DrawBand(g, newImage, vert, q, 1, 0, 1);
                    break;
                case EnumAnimationMode.Flap:
                    // The old's first half folds over the centre line, showing the new's first
                    // half behind it, and comes down with the new's second half on its back.
                    DrawBand(g, newImage, vert, 0, 0.5, 0, 0.5);
                    DrawBand(g, oldImage, vert, 0.5, 1, 0.5, 1);
                    if (p < 0.5)
                    {
                        DrawBand(g, oldImage, vert, p, 0.5, 0, 0.5);
                    }
                    else
                    {
                        DrawBand(g, newImage, vert, 0.5, p, 0.5, 1);
                    }
                    break;
                case EnumAnimationMode.Fold:
                    // Each strip of the old folds towards its first edge like a folding screen.
                    DrawBand(g, newImage, vert, 0, 1, 0, 1);
                    for (int i = 0; i < FOLD_STRIPS; i++)
                    {
                        double start = (double)i / FOLD_STRIPS;
                        DrawBand(g, oldImage, vert, start, start + q / FOLD_STRIPS, start, start + 1.0 / FOLD_STRIPS);
                    }
                    break;
                case EnumAnimationMode.Radial:
                    g.DrawImage(oldImage, 0, 0, oldImage.Width, oldImage.Height);
                    float radius = (float)(p * Math.Sqrt(oldImage.Width * oldImage.Width + oldImage.Height * oldImage.Height) / 2);
                    using (GraphicsPath circle = new GraphicsPath())
                    {
                        circle.AddEllipse(oldImage.Width / 2f - radius, oldImage.Height / 2f - radius, radius * 2, radius * 2);
                        g.SetClip(circle);
                        g.DrawImage(newImage, 0, 0, newImage.Width, newImage.Height);
                        g.ResetClip();
                    }
                    break;
                case EnumAnimationMode.Fade:
                    g.DrawImage(oldImage, 0, 0, oldImage.Width, oldImage.Height);
                    using (ImageAttributes attributes = new ImageAttributes())
                    {
                        attributes.SetColorMatrix(new ColorMatrix { Matrix33 = (float)p });
                        g.DrawImage(newImage, new Rectangle(0, 0, newImage.Width, newImage.Height), 0, 0, newImage.Width, newImage.Height, GraphicsUnit.Pixel, attributes);
                    }
                    break;
                default:
                    g.DrawImage(newImage, 0, 0, newImage.Width, newImage.Height);
                    break;
            }
        }

        /// <summary>
        /// Draws the image's band from srcFrom to srcTo (fractions along x, or y when vert) into
        /// the frame's band from dstFrom to dstTo.
        /// </summary>
        private static void DrawBand(Graphics g, Image image, bool vert, double dstFrom, double dstTo, double srcFrom, double srcTo)
        {
            if (dstTo > dstFrom && srcTo > srcFrom)
            {
                g.DrawImage(image, Band(image.Size, vert, dstFrom, dstTo), Band(image.Size, vert, srcFrom, srcTo), GraphicsUnit.Pixel);
            }
        }

        private static RectangleF Band(Size size, bool vert, double from, double to)
        {
            if (vert)
            {
                return new RectangleF(0, (float)(size.Height * from), size.Width, (float)(size.Height * (to - from)));
            }
            return new RectangleF((float)(size.Width * from), 0, (float)(size.Width * (to - from)), size.Height);
        }

        /// <summary>
        /// The borderless window the transition plays in.
        /// </summary>
        private class AnimationForm : Form
        {
            public AnimationForm()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
            }

            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }
        }

        private string GetWallPaperPath()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MemoriesWallPaperChanger");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, "WallPaper.bmp");
        }

        /// <summary>
        /// 起動時の壁紙に戻す
        /// </summary>
        public void RestoreCurrentWallPaper()
        {
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, originalWallPaper, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }

        /// <summary>
        /// Writes the fit style where Windows reads it.
        /// </summary>
        public void SetWallPaperStyle()
        {
            string[] styles = { "10", "6", "2", "0", "0", "22" };
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop"))
            {
                key.SetValue("WallpaperStyle", styles[(int)setting.fitStyle]);
                key.SetValue("TileWallpaper", setting.fitStyle == EnumWallPaperFitStyle.Tile ? "1" : "0");
            }
        }
    }
}
