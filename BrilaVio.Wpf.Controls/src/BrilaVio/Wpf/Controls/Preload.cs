namespace BrilaVio.Wpf.Controls
{
    /// <summary>
    /// Creating an instance loads the BrilaVio.Wpf.Controls assembly, so XAML that names it resolves.
    /// </summary>
    public class Preload
    {
    }
}
