using System.Drawing;

namespace DecoStamper
{
    /// <summary>
    /// フォントコンボボックスの項目; font is created when the item is first drawn.
    /// </summary>
    public class FontInfo
    {
        public FontFamily fontFamily;
        public Font font;

        public FontInfo(FontFamily _fontFamily)
        {
            this.fontFamily = _fontFamily;
        }

        public override string ToString()
        {
            return fontFamily.Name;
        }
    }
}
