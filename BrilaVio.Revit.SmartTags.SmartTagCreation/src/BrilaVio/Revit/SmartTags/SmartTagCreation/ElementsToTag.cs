/*
 * Bundles a Revit view, a list of elements and a tagging configuration into one mutable holder
 * with no logic of its own.
 */
using BrilaVio.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using BrilaVio.Revit.FramingExtensions4D.Classes.UI.WPF.Wpf_DragDrop_ViewModelCollection;
using BrilaVio.Revit.FramingExtensions4D.Classes.WorkShop;
using BrilaVio.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using static BrilaVio.Repository.TalvoLorRepository.Enums.TalvoLorEnums;

namespace BrilaVio.Revit.SmartTags.SmartTagCreation
{
    internal class ElementsToTag
    {
        /// <summary>
        /// All three properties start null until a caller sets them, and nothing here checks that
        /// they were set.
        /// </summary>
        public View View { get; set; }
        public List<ElementOrLinkedElement> ElementsComb { get; set; }
        public TaggingConfiguration TagConfig { get; set; }
    }
}
