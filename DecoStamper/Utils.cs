/*
 * Parses text as an int or double, returning the given default instead of throwing when the text
 * is null or malformed, or, for int, out of range.
 */
using System;

namespace DecoStamper
{
    static class Utils
    {
        public static int StringToInt(string text, int defaultValue)
        {
            try
            {
                return int.Parse(text);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static double StringToDouble(string text, double defaultValue)
        {
            try
            {
                // double.Parse uses the current culture, so the accepted decimal separator depends
                // on system settings.
                return double.Parse(text);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
