/*
 * Declares three enumerations with explicit integer values starting at zero, so a cast or stored
 * number maps to a fixed member; EnumBrushType is the kind held by TextBrushInfo.
 */
namespace DecoStamper
{
    public enum EffectType
    {
        None = 0,
        Frame = 1,
        Blur = 2,
        Shadow = 3,
        Reflection = 4,
        Brilliant = 5,
        Relief = 6,
        ReliefMask = 7,
    }

    public enum EnumBrushType
    {
        Transparent = 0,
        Single = 1,
        GradientHorizontal = 2,
        GradientVertical = 3,
        GradientRadial = 4,
    }

    public enum TransformType
    {
        None = 0,
        Pitch = 1,
        Circle = 2,
        Scale = 3,
        Slope = 4,
        Wave = 5,
    }
}
