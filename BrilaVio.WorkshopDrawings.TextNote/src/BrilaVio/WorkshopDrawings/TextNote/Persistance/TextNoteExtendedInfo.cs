namespace BrilaVio.WorkshopDrawings.TextNote.Persistance
{
    /// <summary>
    /// A text note placed for a dimension, together with the data kept about it.
    /// </summary>
    public class TextNoteExtendedInfo
    {
    }
}
