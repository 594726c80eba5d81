using System.Collections.Generic;
using System.Drawing;

namespace DecoStamper
{
    /// <summary>
    /// フォントファミリーを名前順に並べる
    /// </summary>
    public class FontFamilyComparer : IComparer<FontFamily>
    {
        public int Compare(FontFamily x, FontFamily y)
        {
            return string.Compare(x.Name, y.Name);
        }
    }
}
