/*
 * Calendar sizes with explicit values; Setting saves the name, not the number.
 */
namespace MemoriesWallPaperChanger
{
    public enum EnumCalendarSize
    {
        Large = 3, Medium = 2, Small = 1
    }
}
