using System.IO;
using System.Windows.Media.Imaging;

namespace DecoStamper
{
    /// <summary>
    /// Converts colours and bitmaps between WPF (System.Windows.Media) and Windows Forms
    /// (System.Drawing). Bitmaps pass through a PNG stream, which keeps alpha and indexed grey.
    /// </summary>
    public static class WpfFormConverter
    {
        /// <summary>
        /// WPF の色を System.Drawing の色に変換
        /// </summary>
        public static System.Drawing.Color Media2DrawingColor(System.Windows.Media.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// System.Drawing の色を WPF の色に変換
        /// </summary>
        public static System.Windows.Media.Color Drawing2MediaColor(System.Drawing.Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// BitmapSource を System.Drawing.Bitmap に変換
        /// </summary>
        public static System.Drawing.Bitmap ConvertImagingToDrawing(BitmapSource source)
        {
            MemoryStream stream = new MemoryStream();
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(source));
            encoder.Save(stream);
            stream.Position = 0;
            // The stream stays open for the bitmap's lifetime, as GDI+ requires.
            return new System.Drawing.Bitmap(stream);
        }

        /// <summary>
        /// System.Drawing.Bitmap を BitmapSource に変換
        /// </summary>
        public static BitmapSource ConvertDrawingToImaging(System.Drawing.Bitmap bitmap)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0;
                return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            }
        }
    }
}
