using System.Windows;

namespace BrilaVio.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window after its content is built and before its data context is set.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
