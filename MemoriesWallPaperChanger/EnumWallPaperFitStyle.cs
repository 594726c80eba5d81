/*
 * Wallpaper fit styles; Setting defaults to FitPageWidth and saves the member name.
 */
namespace MemoriesWallPaperChanger
{
    public enum EnumWallPaperFitStyle
    {
        FitPageWidth = 0, FitSize = 1, Expand = 2, Tile = 3, Center = 4, Span = 5
    }
}
