/*
 * Holds one Revit element's placement as plain read-write data: its id, insertion point and host
 * element, plus optional facing and hand orientation vectors and a rotation value, none of them
 * validated.
 */
using Autodesk.Revit.DB;

namespace BrilaVio.Revit.Extentions.Forms;

public class SelectedElementsInfo
{
    private ElementId _id;
    private XYZ _insertionPoint;
    private Element _host;
    private XYZ _facingOrientation;
    private XYZ _handOrientation;
    private double _rotation;

    public XYZ HandOrientation
    {
        get { return _handOrientation; }
        set { _handOrientation = value; }
    }

    public XYZ FacingOrientation
    {
        get { return _facingOrientation; }
        set { _facingOrientation = value; }
    }

    public double Rotation
    {
        get { return _rotation; }
        set { _rotation = value; }
    }

    public Element Host
    {
        get { return _host; }
        set { _host = value; }
    }

    /// <summary>
    /// This shorter constructor leaves FacingOrientation and HandOrientation null and Rotation at
    /// 0, so callers must set them or check before use.
    /// </summary>
    public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
    {
        _id = id;
        _insertionPoint = insertionPoint;
        _host = host;
    }

    /// <summary>
    /// The argument order puts facing before rotation and hand orientation last, so the two XYZ
    /// arguments are easy to swap.
    /// </summary>
    public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
    {
        _id = id;
        _insertionPoint = insertionPoint;
        _host = host;
        _facingOrientation = facing;
        _rotation = rotation;
        _handOrientation = handOrientation;
    }

    public XYZ InsertionPoint
    {
        get { return _insertionPoint; }
        set { _insertionPoint = value; }
    }

    public ElementId Id
    {
        get { return _id; }
        set { _id = value; }
    }
}
