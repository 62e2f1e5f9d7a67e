/*
 * Bit flags for kinds of cut, where Cut combines Opening and Hole.
 */
using System;

namespace BrilaVio.Revit.SmartAssemblies.TMP.DimensionSystem;

[Flags]
public enum TypeOfCut
{
    INVALID = 0,
    Opening = 1,
    Hole = 2,
    /// <summary>
    /// Opening + Hole is 1 + 2 = 3, the same value as Opening | Hole, so Cut.HasFlag(Hole) is true.
    /// </summary>
    Cut = Opening + Hole
}
