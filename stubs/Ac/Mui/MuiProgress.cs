// Stand-in for the Ac.Mui progress UI (not on this machine): shows status texts on the console.
using System;

namespace Ac.Mui
{
    /// <summary>
    /// The status line of the shared progress UI.
    /// </summary>
    public static class MuiProgress
    {
        /// <summary>
        /// Shows the status text.
        /// </summary>
        public static void Status(string text)
        {
            Console.WriteLine(text);
        }
    }
}
