using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// Order in which item kinds are dimensioned, each switched on or off, and the note settings.
    /// </summary>
    public class DimensionPrioritySettings
    {
        /// <summary>
        /// One entry per item kind, in priority order, all off at first.
        /// </summary>
        [XmlIgnore]
        public List<PriorityItemOnOff<DimensionableItemType>> Priority { get; set; } =
            Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>()
                .Select(x => new PriorityItemOnOff<DimensionableItemType>(x)).ToList();

        /// <summary>
        /// Priority as saved settings hold it; reading it replaces the defaults instead of adding to them.
        /// </summary>
        [XmlArray(nameof(Priority))]
        public PriorityItemOnOff<DimensionableItemType>[] PriorityXml
        {
            get { return Priority.ToArray(); }
            set { Priority = value.ToList(); }
        }

        public NotePositioningSettings NotePositioningSettings { get; set; } = new NotePositioningSettings();
    }
}
