// Stand-in for the Ac.WpfControls library (not on this machine): only what the parts call.
namespace Ac.WpfControls
{
    /// <summary>
    /// Numeric up-down box for whole numbers; the parts only create one (Preloader.Load).
    /// </summary>
    public class IntegerUpDown
    {
    }
}
