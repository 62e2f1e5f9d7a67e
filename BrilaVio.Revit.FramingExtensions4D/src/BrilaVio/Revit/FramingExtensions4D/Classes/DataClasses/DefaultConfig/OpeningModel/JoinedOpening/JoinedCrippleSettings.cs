/*
 * Holds top cripple settings plus a start offset and a virtual-header placement flag, and can
 * start from existing top cripple settings.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using BrilaVio.Utilities;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening
{
    public class JoinedCrippleSettings : TopCrippleSettings
    {
        public double StartOffset { get; set; }

        public bool TopCripplesPlacingByVirtualHeader { get; set; } = false;

        public JoinedCrippleSettings() 
        {

        }

        public JoinedCrippleSettings(TopCrippleSettings settings) 
        {
            // Takes the inherited values from the given settings, letting an existing top cripple
            // configuration seed a joined one.
            ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings, this);
        }
    }
}
