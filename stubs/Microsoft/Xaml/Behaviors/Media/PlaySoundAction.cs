// Stand-in for Microsoft.Xaml.Behaviors (not served by the package registry): only what the parts call.
namespace Microsoft.Xaml.Behaviors.Media
{
    /// <summary>
    /// Action that plays a sound; the parts only create one (Preloader.Load).
    /// </summary>
    public class PlaySoundAction
    {
    }
}
