/*
 * Transition modes, stored by member name; renaming a member orphans saved values.
 */
namespace MemoriesWallPaperChanger
{
    public enum EnumAnimationMode
    {
        None = 0, Reveal = 1, Push = 2, Flip = 3, Cube = 4,
        Flap = 5, Fold = 6, Radial = 7, Fade = 8
    }
}
