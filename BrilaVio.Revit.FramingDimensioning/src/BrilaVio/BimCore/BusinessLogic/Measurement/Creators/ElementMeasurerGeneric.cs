using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BrilaVio.BimCore.BusinessLogic.Measurement.Dimensioning;
using BrilaVio.Common.ValueProviders.Interfaces;
using BrilaVio.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using System.Collections.Generic;

namespace BrilaVio.BimCore.BusinessLogic.Measurement.Creators
{
    /// <summary>
    /// Measures a line-based element: one dimension along its location curve, between its two ends.
    /// </summary>
    public class ElementMeasurerGeneric
    {
        private readonly UIDocument _uiDoc;
        private readonly IValueProvider<View> _viewProvider;

        /// <summary>
        /// Measures in the active view unless a view is given to <see cref="MeasureElement"/>.
        /// </summary>
        public ElementMeasurerGeneric(UIDocument uiDoc) : this(uiDoc, null)
        {
        }

        /// <summary>
        /// Measures in the view the provider gives unless a view is given to <see cref="MeasureElement"/>.
        /// </summary>
        public ElementMeasurerGeneric(UIDocument uiDoc, IValueProvider<View> viewProvider)
        {
            _uiDoc = uiDoc;
            _viewProvider = viewProvider;
            Dimensioner = new Dimensioner(uiDoc.Document);
        }

        /// <summary>
        /// Creates the dimensions; its dimension type is the style they get.
        /// </summary>
        public Dimensioner Dimensioner { get; }

        /// <summary>
        /// Dimensions the element between the two ends of its location curve, in the given view, else in the
        /// provider's view, else in the active view, in the dimensioner's type (the document's default when none is set).
        /// Returns the dimensions created; none for an element without a location curve.
        /// </summary>
        public IList<Dimension> MeasureElement(Element element, ElementMeasureRule rule, View view)
        {
            List<Dimension> res = new List<Dimension>();
            if (!(element.Location is LocationCurve location))
            {
                return res;
            }
            View target = view ?? _viewProvider?.GetValue() ?? _uiDoc.ActiveView;
            XYZ start = location.Curve.GetEndPoint(0);
            XYZ end = location.Curve.GetEndPoint(1);
            ReferenceArray references = new ReferenceArray();
            references.Append(location.Curve.GetEndPointReference(0));
            references.Append(location.Curve.GetEndPointReference(1));
            using (Transaction transaction = new Transaction(_uiDoc.Document, "Measure element"))
            {
                transaction.Start();
                res.Add(Dimensioner.CreateDimension(target, Line.CreateBound(start, end), references));
                transaction.Commit();
            }
            return res;
        }
    }
}
