namespace BrilaVio.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// Role of a framing member.
    /// </summary>
    public enum StudType
    {
        INVALID,
        KingStud,
        SillStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomCripleStud,
        TopCrippleStud,
        BottomTrimmerStud,
        HeaderStud,
        TopSupportHeaderStud,
        TopStud,
        BottomStud,
        NoggingStud,
        VerticalStud
    }
}
