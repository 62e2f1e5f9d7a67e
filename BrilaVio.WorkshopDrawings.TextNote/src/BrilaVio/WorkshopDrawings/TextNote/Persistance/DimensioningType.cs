namespace BrilaVio.WorkshopDrawings.TextNote.Persistance
{
    /// <summary>
    /// The kind of dimensioning that text notes are placed for.
    /// </summary>
    public enum DimensioningType
    {
    }
}
