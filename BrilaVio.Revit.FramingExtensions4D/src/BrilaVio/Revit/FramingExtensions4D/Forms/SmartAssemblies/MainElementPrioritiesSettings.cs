/*
 * Holds which main element views are switched on, with Front on and Side and Back off by default,
 * and answers one on-or-off check per view. XmlSerializer reads and writes the list through
 * PrioritiesXml. Its setter builds a new collection, so handlers attached to the earlier
 * Priorities collection do not follow.
 */
using System.Linq;
using System.Xml.Serialization;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using BrilaVio.Wpf.Extensions.ObservableCollections;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// Views in which the main element is dimensioned, each switched on or off.
    /// </summary>
    public class MainElementPrioritiesSettings
    {
        /// <summary>
        /// Skipped by the serializer, which saves and loads this list through PrioritiesXml.
        /// </summary>
        [XmlIgnore]
        public ObservableCollectionEx<PriorityItemOnOff<MainElementView>> Priorities { get; set; } = new ObservableCollectionEx<PriorityItemOnOff<MainElementView>>()
        {
            new PriorityItemOnOff<MainElementView>(MainElementView.Front, true),
            new PriorityItemOnOff<MainElementView>(MainElementView.Side),
            new PriorityItemOnOff<MainElementView>(MainElementView.Back)
        };

        /// <summary>
        /// Priorities as saved settings hold them; reading them replaces the defaults instead of adding to them.
        /// </summary>
        [XmlArray(nameof(Priorities))]
        public PriorityItemOnOff<MainElementView>[] PrioritiesXml
        {
            get { return Priorities.ToArray(); }
            set
            {
                Priorities = new ObservableCollectionEx<PriorityItemOnOff<MainElementView>>();
                value.ToList().ForEach(Priorities.Add);
            }
        }

        public bool Front()
        {
            return IsOn(MainElementView.Front);
        }

        public bool Side()
        {
            return IsOn(MainElementView.Side);
        }

        public bool Back()
        {
            return IsOn(MainElementView.Back);
        }

        /// <summary>
        /// True only if some entry for the view has IsSelected set. A null collection or a view
        /// with no entry gives false, and with duplicate entries any selected one counts.
        /// </summary>
        private bool IsOn(MainElementView view)
        {
            return Priorities != null && Priorities.Any(x => x.Item == view && x.IsSelected);
        }
    }
}
