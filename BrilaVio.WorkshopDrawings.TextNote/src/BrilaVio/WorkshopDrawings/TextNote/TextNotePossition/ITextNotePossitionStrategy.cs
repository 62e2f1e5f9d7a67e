/*
 * Contract for placing a text note beside a Revit dimension: origin, underline start, alignment
 * and line direction, each chosen by a simplified position.
 */
using Autodesk.Revit.DB;

namespace BrilaVio.WorkshopDrawings.TextNote.TextNotePossition
{
    public interface ITextNotePossitionStrategy
    {
        XYZ GetTextNotePositionOrigin(Dimension dimension, PositionType simplifiedPosition);

        XYZ TextNodeUnderlineStartPossition(Dimension dimension, PositionType simplifiedPosition);

        /// <summary>
        /// Alignment and direction take no dimension, so they depend on position alone.
        /// </summary>
        TextAlignFlags GetTextNoteTextAlignment(PositionType simplifiedPosition);

        XYZ GetTextNoteLineDirection(PositionType simplifiedPosition);
    }
}
