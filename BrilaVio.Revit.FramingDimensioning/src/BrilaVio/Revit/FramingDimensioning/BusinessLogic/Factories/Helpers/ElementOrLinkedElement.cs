namespace BrilaVio.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    /// <summary>
    /// An element of the host model or of a linked model.
    /// </summary>
    public class ElementOrLinkedElement
    {
    }
}
