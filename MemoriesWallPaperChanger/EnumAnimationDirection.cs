/*
 * Two animation directions, stored in the registry by member name.
 */
namespace MemoriesWallPaperChanger
{
    public enum EnumAnimationDirection
    {
        Horz = 0,
        Vert = 1
    }
}
