namespace BrilaVio.Revit.SmartAssemblies.TMP;

/// <summary>
/// The direction an assembly view looks from; INVALID for a view kind with no such direction.
/// </summary>
public enum ViewTypeAbstarct
{
    INVALID,
    FrontBack,
    LeftRight,
    TopBottom
}
