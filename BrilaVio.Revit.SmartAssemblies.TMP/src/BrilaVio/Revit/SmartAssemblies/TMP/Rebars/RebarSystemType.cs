/*
 * Classifies a rebar as plain Rebar or as part of a path or area system, valued 0 to 2.
 */
namespace BrilaVio.Revit.SmartAssemblies.TMP.Rebars;

public enum RebarSystemType
{
    Rebar = 0,
    RebarInSystemPath = 1,
    RebarInSystemArea = 2
}
