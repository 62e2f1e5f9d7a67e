/*
 * Opening-curve validator that accepts every curve without inspecting it.
 */
using Autodesk.Revit.DB;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.Framing.Update;

/// <summary>
/// Empty Validator
/// </summary>
public class EmptyValidator : IOpeningCurveValidator
{
    public bool IsCurveValidForFrame(Curve c)
    {
        // The curve is never read, so even null passes.
        return true;
    }
}
