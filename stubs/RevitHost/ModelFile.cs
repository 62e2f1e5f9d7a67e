// Stand-in for Revit (not on this machine): reads a model file into a running session.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    /// <summary>
    /// Reads a model from JSON: "views" and "dimensionTypes" (id, name), "elements" (id, name, category,
    /// family, type, parameters, line [[x,y,z],[x,y,z]]), "activeView" (id) and "selection" (ids). A parameter's
    /// storage type follows its value: text is String, a whole number Integer, a number with a point Double.
    /// </summary>
    internal static class ModelFile
    {
        /// <summary>
        /// The running session with the model open as the active document.
        /// </summary>
        internal static UIApplication Read(string path)
        {
            using JsonDocument json = JsonDocument.Parse(File.ReadAllText(path));
            JsonElement root = json.RootElement;
            Document document = new Document();
            foreach (JsonElement item in GetArray(root, "views"))
            {
                document.Elements.Add(new View(document, GetId(item)) { Name = GetString(item, "name") });
            }
            foreach (JsonElement item in GetArray(root, "dimensionTypes"))
            {
                document.Elements.Add(new DimensionType(document, GetId(item)) { Name = GetString(item, "name") });
            }
            long nextId = new[] { "views", "dimensionTypes", "elements" }.SelectMany(name => GetArray(root, name))
                .Select(item => GetId(item).Value).DefaultIfEmpty().Max() + 1;
            Dictionary<string, FamilySymbol> symbols = new Dictionary<string, FamilySymbol>();
            foreach (JsonElement item in GetArray(root, "elements"))
            {
                document.Elements.Add(ReadElement(document, item, symbols, ref nextId));
            }
            if (root.TryGetProperty("activeView", out JsonElement activeView))
            {
                document.ActiveView = document.GetElement(new ElementId(activeView.GetInt64())) as View;
            }
            UIDocument uiDocument = new UIDocument(document);
            uiDocument.Selection.SetElementIds(GetArray(root, "selection").Select(id => new ElementId(id.GetInt64())).ToList());
            return new UIApplication(uiDocument);
        }

        /// <summary>
        /// A family instance when the item names a family (its family and type are added to the model once),
        /// else a plain element.
        /// </summary>
        private static Element ReadElement(Document document, JsonElement item, Dictionary<string, FamilySymbol> symbols, ref long nextId)
        {
            string familyName = GetString(item, "family");
            string typeName = GetString(item, "type");
            string key = familyName + " : " + typeName;
            if (familyName != null && !symbols.ContainsKey(key))
            {
                Family family = new Family(document, new ElementId(nextId++)) { Name = familyName };
                symbols[key] = new FamilySymbol(document, new ElementId(nextId++), family) { Name = typeName };
                document.Elements.Add(family);
                document.Elements.Add(symbols[key]);
            }
            Element element = familyName == null ? new Element(document, GetId(item)) : new FamilyInstance(document, GetId(item), symbols[key]);
            element.Name = GetString(item, "name") ?? typeName;
            string category = GetString(item, "category");
            element.Category = category == null ? null : new Category(category);
            if (item.TryGetProperty("parameters", out JsonElement parameters))
            {
                foreach (JsonProperty parameter in parameters.EnumerateObject())
                {
                    element.Parameters.Add(ReadParameter(parameter));
                }
            }
            if (item.TryGetProperty("line", out JsonElement line))
            {
                element.Location = new LocationCurve(Line.CreateBound(ReadPoint(line[0]), ReadPoint(line[1])));
            }
            return element;
        }

        private static Parameter ReadParameter(JsonProperty parameter)
        {
            if (parameter.Value.ValueKind == JsonValueKind.String)
            {
                return new Parameter(parameter.Name, StorageType.String, parameter.Value.GetString());
            }
            // Unlike Revit, where a parameter's storage type comes from its definition, here it
            // comes from the JSON value: 3 passes TryGetInt32 and is Integer, while 3.0, or
            // 3000000000 (past the Int32 range), fails it and becomes Double.
            if (parameter.Value.TryGetInt32(out int integer))
            {
                return new Parameter(parameter.Name, StorageType.Integer, integer);
            }
            return new Parameter(parameter.Name, StorageType.Double, parameter.Value.GetDouble());
        }

        private static XYZ ReadPoint(JsonElement point)
        {
            return new XYZ(point[0].GetDouble(), point[1].GetDouble(), point[2].GetDouble());
        }

        private static ElementId GetId(JsonElement item)
        {
            return new ElementId(item.GetProperty("id").GetInt64());
        }

        private static string GetString(JsonElement item, string name)
        {
            return item.TryGetProperty(name, out JsonElement value) ? value.GetString() : null;
        }

        private static IEnumerable<JsonElement> GetArray(JsonElement item, string name)
        {
            return item.TryGetProperty(name, out JsonElement value) ? value.EnumerateArray() : Enumerable.Empty<JsonElement>();
        }
    }
}
