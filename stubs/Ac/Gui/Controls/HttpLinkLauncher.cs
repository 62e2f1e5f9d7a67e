// Stand-in for the Ac.Gui.Controls library (not on this machine): opens a link with the system's opener.
using System.Diagnostics;

namespace Ac.Gui.Controls
{
    /// <summary>
    /// Opens web links.
    /// </summary>
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Hands the URL to the system's default opener (the browser for http links).
        /// </summary>
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
