namespace BrilaVio.HelpWindow.ToolTipModlessWindow;

/// <summary>
/// One item of the modeless tool tip help window; Preloader creates one so its assembly is loaded before XAML names it.
/// </summary>
public class HelpItem
{
}
