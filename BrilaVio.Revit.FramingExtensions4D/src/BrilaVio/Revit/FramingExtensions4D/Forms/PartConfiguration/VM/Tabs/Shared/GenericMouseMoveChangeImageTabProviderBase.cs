namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    /// <summary>
    /// Image tab whose tag, caption and preview images are given by the caller instead of being
    /// fixed by a class of its own.
    /// </summary>
    public class GenericMouseMoveChangeImageTabProviderBase : MouseMoveChangeImageTabBase
    {
        public GenericMouseMoveChangeImageTabProviderBase(string tag, string displayName, string baseImagePath, string baseImageName)
        {
            TAG = tag;
            DisplayName = displayName;
            BaseImagePath = baseImagePath;
            BaseImageName = baseImageName;

            // Must follow the path and name assignments, because the default images are built from
            // them.
            SetDefaultImages();
        }
    }
}
