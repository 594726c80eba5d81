/*
 * Change orders; Setting falls back to Filename when a stored name is unrecognized.
 */
namespace MemoriesWallPaperChanger
{
    public enum EnumOrderType
    {
        Random = 0, Filename = 1, Title = 2, PhotoTime = 3, ModifiedTime = 4
    }
}
