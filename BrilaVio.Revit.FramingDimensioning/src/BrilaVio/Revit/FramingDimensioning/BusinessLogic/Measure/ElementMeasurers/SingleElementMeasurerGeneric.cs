/*
 * Measures one Revit element by building a fresh ElementMeasurerGeneric on each call, setting its
 * dimension type from the rule, and returning the dimensions it creates.
 */
using BrilaVio.BimCore.BusinessLogic.Measurement.Creators;
using BrilaVio.BimCore.BusinessLogic.Measurement.Dimensioning;
using BrilaVio.Common.ValueProviders.Implementations;
using BrilaVio.Common.ValueProviders.Interfaces;
using BrilaVio.ElementExtentions;
using BrilaVio.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using BrilaVio.Revit.FramingDimensioning.DataAccess.Repositories;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace BrilaVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class SingleElementMeasurerGeneric : IElementMeasurer<Element>
    {
        private DocumentContainer _docH;
        private ElementMeasureRule _measurementRule;
        private DimensionTypesRepository _dimensionTypeProvider;
        /// <summary>
        /// May be null; Measure then builds the measurer without a view provider.
        /// </summary>
        private View _view;

        public SingleElementMeasurerGeneric(DocumentContainer docH, ElementMeasureRule rule, DimensionTypesRepository dimensionTypeProvider, View view) 
        {
            _docH = docH;
            _measurementRule = rule;
            _dimensionTypeProvider = dimensionTypeProvider;
            _view = view;
        }

        public IEnumerable<Dimension> Measure(Element item)
        {
            // Stays null when item is null, so callers get null rather than an empty list.
            IList<Dimension> res = null;
            if (item != null)
            {
                ElementMeasurerGeneric emg = null;
                // A set view is wrapped in a QuickProvider for the measurer; otherwise only the UI
                // document is passed.
                if (_view != null)
                {
                    emg = new ElementMeasurerGeneric(_docH.UiDoc, new QuickProvider<View>(_view));
                }
                else
                {
                    emg = new ElementMeasurerGeneric(_docH.UiDoc);
                }
                // The rule's dimension type is looked up by id and set before MeasureElement, so
                // the dimensions it creates use that type.
                emg.Dimensioner.DimensionType = _dimensionTypeProvider.GetDimensionType(_measurementRule.DimensionType.Id);
                // _view is passed here even when it is null.
                res = emg.MeasureElement(item, _measurementRule, _view);
            }
            return res;
        }

    }
}
