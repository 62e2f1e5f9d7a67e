/*
 * Contract for giving a detail curve the line style named by a string; both arguments may be null.
 */
using Autodesk.Revit.DB;

namespace BrilaVio.Revit.SmartAssemblies.TMP.DimensionSystem.DimensionComments;

public interface IDetailLineStyleSetter
{
    void SetDetailLineStyleIfNeeded(DetailCurve? line, string? lineStyleName);
}
