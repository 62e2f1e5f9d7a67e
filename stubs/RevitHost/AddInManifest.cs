// Stand-in for Revit (not on this machine): reads an add-in manifest and loads the command it names.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.UI;

namespace RevitHost
{
    /// <summary>
    /// Reads Revit's .addin manifest format: RevitAddIns/AddIn Type="Command" with Assembly, FullClassName, Text.
    /// </summary>
    internal static class AddInManifest
    {
        /// <summary>
        /// Creates the command named by full class name or text, or the first command when no name is given.
        /// The assembly path is taken relative to the manifest's folder, as Revit does; when no file is there,
        /// the assembly of that name beside this host is used.
        /// </summary>
        internal static IExternalCommand LoadCommand(string manifestPath, string commandName)
        {
            XElement addIn = XDocument.Load(manifestPath).Root.Elements("AddIn")
                .Where(a => (string)a.Attribute("Type") == "Command")
                .FirstOrDefault(a => commandName == null || commandName == (string)a.Element("FullClassName")
                    || commandName == (string)a.Element("Text"));
            if (addIn == null)
            {
                throw new ArgumentException("The manifest " + manifestPath + " names no command " + commandName);
            }
            string assemblyName = (string)addIn.Element("Assembly");
            string assemblyPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(manifestPath)), assemblyName);
            if (!File.Exists(assemblyPath))
            {
                assemblyPath = Path.Combine(Path.GetDirectoryName(typeof(AddInManifest).Assembly.Location), Path.GetFileName(assemblyName));
            }
            Type commandType = Assembly.LoadFrom(assemblyPath).GetType((string)addIn.Element("FullClassName"), true);
            return (IExternalCommand)Activator.CreateInstance(commandType);
        }
    }
}
