namespace BrilaVio.WorkshopDrawings.TextNote.TextNotePossition
{
    /// <summary>
    /// The simplified position of a dimension's text note: the side of the dimension line it sits on.
    /// </summary>
    public enum PositionType
    {
        /// <summary>
        /// Above the dimension line.
        /// </summary>
        Top,
        /// <summary>
        /// Below the dimension line.
        /// </summary>
        Bottom,
        /// <summary>
        /// Left of the dimension line.
        /// </summary>
        Left,
        /// <summary>
        /// Right of the dimension line.
        /// </summary>
        Right
    }
}
