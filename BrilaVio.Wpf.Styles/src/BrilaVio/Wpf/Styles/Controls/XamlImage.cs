using System.Windows.Controls;

namespace BrilaVio.Wpf.Styles.Controls;

/// <summary>
/// An icon drawn by its control template; swapping the template (e.g. to the "Icon_ArrowsLeft" or
/// "Icon_ArrowsRight" resource of XamlImageIcons.xaml) changes the icon.
/// </summary>
public class XamlImage : Control
{
}
