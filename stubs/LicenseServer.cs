namespace MemoriesWallPaperChanger
{
    /// <summary>
    /// Stand-in for the maker's licence check, whose key scheme is not in these files: it refuses
    /// every key, so the program always runs the trial way.
    /// </summary>
    public static class LicenseServer
    {
        public static bool Verify(string key)
        {
            return false;
        }
    }
}
