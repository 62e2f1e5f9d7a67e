/*
 * Constructs and discards one object from each of several libraries, so that calling Load makes
 * the runtime load their assemblies.
 */
using BrilaVio.Wpf.Common;
using BrilaVio.Wpf.Controls;
using BrilaVio.Wpf.Extensions;
using BrilaVio.Wpf.Styles;
using Ac.WpfControls;

using BrilaVio.HelpWindow.ToolTipModlessWindow;
using BrilaVio.TreeListViewControl.TreeListViewCustom;
using Microsoft.Xaml.Behaviors.Media;

namespace BrilaVio.Wpf.Preload;

public static class Preloader
{
    public static void Load() 
    {
        // Both imported namespaces define WpfStylesPreload, so the short name would be ambiguous
        // and only the full names compile.
        _ = new BrilaVio.Wpf.Extensions.WpfStylesPreload();
        _ = new BrilaVio.Wpf.Styles.WpfStylesPreload();
        _ = new BrilaVio.Wpf.Controls.Preload();
        _ = new BrilaVio.Wpf.Common.Preload();
        _ = new IntegerUpDown();

        _ = new TextChangedBehavior();
        _ = new HelpItem();
        _ = new PlaySoundAction();
    }
}
