/*
 * Rebar plane orientations relative to the view, valued 0 to 3. Unlike DirectionOfRebars, Diagonal
 * here is 3, not 2.
 */
namespace BrilaVio.Revit.SmartAssemblies.TMP.DimensionSystem.HostedElements.Rebars;

public enum RebarPlanePossitionFromViewPerspective
{
    Horizontal = 0,
    Vertical = 1,
    FrontBack = 2,
    Diagonal = 3
}
