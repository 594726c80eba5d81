/*
 * Indexes the month-calendar color arrays; CalendarPartsCount (11) gives their length.
 */
namespace MemoriesWallPaperChanger
{
    // 調色盤！
    public enum EnumCalendarPart
    {
        Title = 0,
        HeaderSun, HeaderMon, HeaderTue, HeaderWed, HeaderThu, HeaderFri, HeaderSat,
        Sun, Sat, Week,
        CalendarPartsCount
    }
}
