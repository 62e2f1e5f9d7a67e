#nullable disable

using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace BrilaVio.Wpf.Controls.CustomControls.TextBoxes
{
    /// <summary>
    /// Defines an AutoCompleteBox suggestion provider.
    /// </summary>
    public interface ISuggestionProvider
    {
        /// <summary>
        /// Requests suggestions matching the specified search string.
        /// </summary>
        /// <param name="filter">The search string.</param>
        /// <returns>The suggestions.</returns>
        IEnumerable GetSuggestions(string filter);
    }
}
