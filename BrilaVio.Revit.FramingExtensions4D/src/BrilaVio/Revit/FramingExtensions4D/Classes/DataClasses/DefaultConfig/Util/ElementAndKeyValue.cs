/*
 * Holds a Revit element together with a KeyValue as public fields that callers may later reassign.
 */
using Autodesk.Revit.DB;
using BrilaVio.ElementExtentions.StorageClasses;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;

public class ElementAndKeyValue(Element element, KeyValue keyValue)
{
    public Element Element = element;
    public KeyValue KeyValue = keyValue;
}
