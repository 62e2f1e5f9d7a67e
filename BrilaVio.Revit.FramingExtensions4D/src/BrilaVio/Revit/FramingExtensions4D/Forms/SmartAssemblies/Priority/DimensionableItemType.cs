namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// Kinds of items that assembly dimensions measure.
    /// </summary>
    public enum DimensionableItemType
    {
        HostedElements,
        Openings,
        HostedMasses,
        HostedSteelElements,
        ClosedLoopHoles,
        TotalDimenison,
        CutOpeningByDepth,
        CutOpeningNonStandart,
        CutHole,
        Rebar
    }
}
