/*
 * Contract for building text note records from dimension data. One call receives the full list of
 * DimensionInfo items together with the dimensioning type and priority item type to apply. It
 * returns a list of TextNoteExtendedInfo.
 */
using System.Collections.Generic;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using BrilaVio.WorkshopDrawings.TextNote.Persistance;

namespace BrilaVio.Revit.SmartAssemblies.TMP.DimensionSystem.DimensionComments;

public interface ITextNotePlacer
{
    List<TextNoteExtendedInfo> CreateTextNotes(List<DimensionInfo> all, DimensioningType dimType, DimensionableItemType priorityType);
}
