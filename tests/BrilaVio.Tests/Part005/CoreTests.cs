using System.Collections.Generic;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BrilaVio.Revit.TrussRT;
using Xunit;

namespace BrilaVio.Tests.Part005
{
    [Collection("MuiProgress")]
    public class CoreTests
    {
        private static FamilyInstance AddInstance(Document doc, long id, string familyName)
        {
            Family family = new Family(doc, new ElementId(id + 1000)) { Name = familyName };
            FamilyInstance instance = new FamilyInstance(doc, new ElementId(id), new FamilySymbol(doc, new ElementId(id + 2000), family));
            instance.Parameters.Add(new Parameter("trussmode", StorageType.String, "none"));
            instance.Parameters.Add(new Parameter("auto", StorageType.Integer, 0));
            doc.Elements.Add(instance);
            return instance;
        }

        [Fact]
        public void Modify3DGrid_WritesModeAndFlagIntoSelectedGridOnly()
        {
            Document doc = new Document();
            FamilyInstance other = AddInstance(doc, 1, "Beam");
            FamilyInstance grid = AddInstance(doc, 2, "3DGrid Roof");
            UIDocument uiDoc = new UIDocument(doc);
            uiDoc.Selection.SetElementIds(new List<ElementId> { other.Id, grid.Id });

            new Core(new UIApplication(uiDoc)).Run(true, "Fink");

            Assert.Equal("Fink", grid.LookupParameter("trussmode").AsString());
            Assert.Equal(1, grid.LookupParameter("auto").AsInteger());
            Assert.Equal("none", other.LookupParameter("trussmode").AsString());
            Assert.Equal(0, other.LookupParameter("auto").AsInteger());
        }

        [Fact]
        public void Modify3DGrid_WithNoGridSelected_ChangesNothingAndReportsIt()
        {
            Document doc = new Document();
            FamilyInstance other = AddInstance(doc, 1, "Beam");
            AddInstance(doc, 2, "3DGrid Roof");
            UIDocument uiDoc = new UIDocument(doc);
            uiDoc.Selection.SetElementIds(new List<ElementId> { other.Id });

            new Core(new UIApplication(uiDoc)).Run(true, "Fink");

            Assert.All(doc.Elements, e => Assert.Equal("none", e.LookupParameter("trussmode").AsString()));
            Assert.All(doc.Elements, e => Assert.Equal(0, e.LookupParameter("auto").AsInteger()));
            Assert.Equal("No 3D grid selected.", MuiProgress.LastStatus);
        }
    }
}
