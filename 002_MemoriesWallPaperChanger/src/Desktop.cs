using System;
using System.Collections.Generic;
using System.Drawing;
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
            StringBuilder path = new StringBuilder(MAX_PATH);
            SystemParametersInfo(SPI_GETDESKWALLPAPER, MAX_PATH, path, 0);
            originalWallPaper = path.ToString();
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
        /// Sets the given file, else the next photo in order, as the wallpaper. startUp is true
        /// for the first change after start-up, which also writes the saved fit style.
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
