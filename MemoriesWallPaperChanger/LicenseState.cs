/*
 * Three license states, implicitly numbered 0 to 2 in declaration order.
 */
namespace MemoriesWallPaperChanger
{
    public enum LicenseState { None, Trial, Official }
}
