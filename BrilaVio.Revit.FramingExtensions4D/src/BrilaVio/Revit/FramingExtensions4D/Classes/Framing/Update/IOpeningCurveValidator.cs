using Autodesk.Revit.DB;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.Framing.Update;

/// <summary>
/// Decides whether a curve of an opening outline gets framed.
/// </summary>
public interface IOpeningCurveValidator
{
    bool IsCurveValidForFrame(Curve c);
}
