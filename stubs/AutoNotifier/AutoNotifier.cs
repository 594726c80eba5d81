using System.Windows.Forms;

namespace AutoNotifier
{
    /// <summary>
    /// Stand-in for the maker's AutoNotifier.exe, which the tray's version item starts with
    /// "-v &lt;version&gt;": it shows the version it was given and exits 0, so the program carries on.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string version = (args.Length >= 2 && args[0] == "-v") ? args[1] : "";
            MessageBox.Show("おもいで壁紙チェンジャー\nバージョン " + version, "バージョン情報");
            return 0;
        }
    }
}
