/*
 * Rebar direction categories with explicit integer values from 0 to 3.
 */
namespace BrilaVio.Revit.SmartAssemblies.TMP.DimensionSystem.HostedElements.Rebars;

public enum DirectionOfRebars
{
    Horizontal = 0,
    Vertical = 1,

    Diagonal = 2,

    FromViewer = 3
}
