using System;
using System.Windows.Media.Imaging;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using SharpDX.Mathematics.Interop;

namespace DecoStamper
{
    /// <summary>
    /// 絵文字画像作成クラス: WPF draws no colour glyphs, so the text is drawn by DirectWrite
    /// through Direct2D with colour fonts enabled onto a WIC bitmap (Windows only).
    /// </summary>
    public class Emoji
    {
        /// <summary>
        /// 絵文字を含む文字列の画像を作成
        /// </summary>
        /// <param name="hwnd">呼び出し元のウィンドウ (the WIC target draws off screen)</param>
        public BitmapSource CreateEmoji(string text, DecorationInfo info, IntPtr hwnd)
        {
            using (SharpDX.WIC.ImagingFactory wicFactory = new SharpDX.WIC.ImagingFactory())
            using (SharpDX.Direct2D1.Factory d2dFactory = new SharpDX.Direct2D1.Factory())
            using (SharpDX.DirectWrite.Factory dwFactory = new SharpDX.DirectWrite.Factory())
            using (TextFormat textFormat = new TextFormat(dwFactory, info.fontFamily.Name,
                (SharpDX.DirectWrite.FontWeight)info.fontWeight.ToOpenTypeWeight(), SharpDX.DirectWrite.FontStyle.Normal, info.fontSize))
            using (TextLayout layout = new TextLayout(dwFactory, text, textFormat, float.MaxValue, float.MaxValue))
            {
                int width = Math.Max(1, (int)Math.Ceiling(layout.Metrics.WidthIncludingTrailingWhitespace));
                int height = Math.Max(1, (int)Math.Ceiling(layout.Metrics.Height));
                using (SharpDX.WIC.Bitmap wicBitmap = new SharpDX.WIC.Bitmap(wicFactory, width, height,
                    SharpDX.WIC.PixelFormat.Format32bppPBGRA, SharpDX.WIC.BitmapCreateCacheOption.CacheOnLoad))
                {
                    RenderTargetProperties properties = new RenderTargetProperties(RenderTargetType.Default,
                        new SharpDX.Direct2D1.PixelFormat(SharpDX.DXGI.Format.B8G8R8A8_UNorm, SharpDX.Direct2D1.AlphaMode.Premultiplied),
                        0, 0, RenderTargetUsage.None, FeatureLevel.Level_DEFAULT);
                    System.Windows.Media.Color color = info.innerBrushInfo.centerColor;
                    using (WicRenderTarget target = new WicRenderTarget(d2dFactory, wicBitmap, properties))
                    using (SharpDX.Direct2D1.SolidColorBrush brush = new SharpDX.Direct2D1.SolidColorBrush(target,
                        new RawColor4(color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f)))
                    {
                        target.BeginDraw();
                        target.Clear(new RawColor4(0, 0, 0, 0));
                        // Colour glyphs take their own colours; others are drawn in the text colour.
                        target.DrawTextLayout(new RawVector2(0, 0), layout, brush, DrawTextOptions.EnableColorFont);
                        target.EndDraw();
                    }
                    int stride = width * 4;
                    byte[] pixels = new byte[stride * height];
                    wicBitmap.CopyPixels(pixels, stride);
                    return BitmapSource.Create(width, height, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32, null, pixels, stride);
                }
            }
        }
    }
}
