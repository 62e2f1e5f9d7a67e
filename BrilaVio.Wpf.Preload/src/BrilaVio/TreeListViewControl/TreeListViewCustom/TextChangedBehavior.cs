namespace BrilaVio.TreeListViewControl.TreeListViewCustom;

/// <summary>
/// Behaviour of the tree list view's text boxes; Preloader creates one so its assembly is loaded before XAML names it.
/// </summary>
public class TextChangedBehavior
{
}
