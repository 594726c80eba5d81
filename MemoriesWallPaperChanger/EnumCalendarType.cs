/*
 * Calendar display types; Setting falls back to Month for unknown stored names.
 */
namespace MemoriesWallPaperChanger
{
    public enum EnumCalendarType
    {
        None = 0,
        Month = 1,
        Day1 = 2,
        Day2 = 3
    }
}
