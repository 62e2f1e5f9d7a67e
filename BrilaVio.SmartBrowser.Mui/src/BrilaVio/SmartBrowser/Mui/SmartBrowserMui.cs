/*
 * Provides localized text for this assembly by passing string lookups, with the assembly's
 * identity, and control text updates on to Ac.Mui.Localization.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Markup;
using Ac.Mui;

namespace BrilaVio.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {
        /// <summary>
        /// NoInlining keeps GetExecutingAssembly pointing at this assembly, because if the method
        /// were inlined into a caller in another assembly, lookups could target that caller's
        /// resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
        }

        public static void SetControlsText(Control container)
        {
            Localization.SetControlsText(container);
        }
    }

    public class SmartBrowserMuiHack
    {
        public SmartBrowserMuiHack()
        {

        }
    }
}
