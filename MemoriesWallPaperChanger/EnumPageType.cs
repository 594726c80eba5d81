/*
 * Four page kinds with explicit values numbered from 0 to 3.
 */
namespace MemoriesWallPaperChanger
{
    public enum EnumPageType
    {
        Album = 0, Calendar = 1, ActMode = 2, Start = 3
    }
}
