/*
 * Holds a brush kind and three WPF colors. The copy constructor duplicates all four fields, and
 * since System.Windows.Media.Color is a struct, the copy shares no state with its source.
 */
using System.Windows.Media;


namespace DecoStamper
{
    public class TextBrushInfo
    {
        public EnumBrushType brushType;
        public Color startColor, centerColor, endColor;

        public TextBrushInfo(EnumBrushType _brushType, Color _startColor, Color _centerColor, Color _endColor)
        {
            this.brushType = _brushType;
            this.startColor = _startColor;
            this.centerColor = _centerColor;
            this.endColor = _endColor;
        }

        public TextBrushInfo(TextBrushInfo brushInfo)
        {
            this.brushType = brushInfo.brushType;
            this.startColor = brushInfo.startColor;
            this.centerColor = brushInfo.centerColor;
            this.endColor = brushInfo.endColor;
        }
    }
}
