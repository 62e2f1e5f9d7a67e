// Stand-in for Revit (not on this machine): runs an add-in's command on a model file and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    /// <summary>
    /// The console host: RevitHost &lt;manifest.addin&gt; &lt;model.json&gt; [command] [key=value ...].
    /// The command is named by its full class name or its text; the key=value pairs are its journal data.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            return Run(args, Console.Out);
        }

        /// <summary>
        /// Reads the model, runs the command the manifest names on it and writes the result and the changes.
        /// </summary>
        internal static int Run(string[] args, TextWriter output)
        {
            if (args.Length < 2)
            {
                output.WriteLine("Usage: RevitHost <manifest.addin> <model.json> [command] [key=value ...]");
                return 2;
            }
            int journalStart = args.Length > 2 && !args[2].Contains('=') ? 3 : 2;
            Dictionary<string, string> journalData = args.Skip(journalStart)
                .Select(a => a.Split('=', 2))
                .ToDictionary(pair => pair[0], pair => pair.Length > 1 ? pair[1] : "");
            UIApplication application = ModelFile.Read(args[1]);
            IExternalCommand command = AddInManifest.LoadCommand(args[0], journalStart == 3 ? args[2] : null);
            Document document = application.ActiveUIDocument.Document;
            Dictionary<ElementId, Dictionary<string, string>> before = document.Elements.ToDictionary(
                e => e.Id, e => e.Parameters.ToDictionary(p => p.Definition.Name, p => p.AsValueString()));

            string message = "";
            Result result = command.Execute(new ExternalCommandData(application, journalData), ref message, new ElementSet());
            output.WriteLine("{0}: {1}{2}", command.GetType().FullName, result, string.IsNullOrEmpty(message) ? "" : " - " + message);
            WriteChanges(document, before, output);
            return result == Result.Succeeded ? 0 : 1;
        }

        /// <summary>
        /// Writes each changed parameter value and each element the command created.
        /// </summary>
        private static void WriteChanges(Document document, Dictionary<ElementId, Dictionary<string, string>> before, TextWriter output)
        {
            int changes = 0;
            foreach (Element element in document.Elements)
            {
                if (!before.TryGetValue(element.Id, out Dictionary<string, string> values))
                {
                    output.WriteLine("Created {0}", Describe(element));
                    changes++;
                    continue;
                }
                foreach (Parameter parameter in element.Parameters)
                {
                    values.TryGetValue(parameter.Definition.Name, out string old);
                    if (old != parameter.AsValueString())
                    {
                        output.WriteLine("Element {0} '{1}': {2}: {3} -> {4}", element.Id, element.Name, parameter.Definition.Name, old, parameter.AsValueString());
                        changes++;
                    }
                }
            }
            output.WriteLine(changes == 0 ? "Nothing changed in the model." : changes + " change(s).");
        }

        private static string Describe(Element element)
        {
            if (element is Dimension dimension)
            {
                return string.Format(CultureInfo.InvariantCulture, "dimension {0} in view '{1}' ({2}): {3:0.###} ft between elements {4}, along {5} - {6}",
                    dimension.Id, dimension.View?.Name, dimension.DimensionType?.Name, dimension.Value,
                    string.Join(", ", dimension.References?.Select(r => r.ElementId.ToString()) ?? Enumerable.Empty<string>()),
                    dimension.Curve?.GetEndPoint(0), dimension.Curve?.GetEndPoint(1));
            }
            return element.GetType().Name + " " + element.Id + " '" + element.Name + "'";
        }
    }
}
