namespace BrilaVio.WorkshopDrawings.TextNote.TextNotePossition
{
    /// <summary>
    /// The simplified position of a dimension's text note: the side of the dimension line it sits on.
    /// </summary>
    public enum PositionType
    {
    }
}
