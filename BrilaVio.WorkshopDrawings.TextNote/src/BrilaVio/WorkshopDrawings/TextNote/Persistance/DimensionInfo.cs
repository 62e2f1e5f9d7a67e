namespace BrilaVio.WorkshopDrawings.TextNote.Persistance
{
    /// <summary>
    /// A dimension together with the data kept about it, from which its text note is placed.
    /// </summary>
    public class DimensionInfo
    {
    }
}
