using System.Drawing;
using System.IO;

namespace MemoriesWallPaperChanger
{
    public static class Util
    {
        /// <summary>
        /// Loads the image with its EXIF properties from a copy in memory, so the file is not kept
        /// locked and can be saved over.
        /// </summary>
        public static Image CreateImageFromFile(string path)
        {
            MemoryStream stream = new MemoryStream(File.ReadAllBytes(path));
            return Image.FromStream(stream);
        }
    }
}
