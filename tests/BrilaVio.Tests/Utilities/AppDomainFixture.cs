/*
 * Gives each test instance its own temporary folder and points the user config and data folders
 * there; Dispose clears the AppDomain keys, restores the environment and deletes the folder.
 * Environment variables and AppDomain data are process-wide, so derived test classes share the
 * AppDomain collection.
 */
using System;
using System.IO;
using BrilaVio.Utilities.AppDomainUtils;

namespace BrilaVio.Tests.Utilities
{
    /// <summary>
    /// Points ApplicationData at a fresh temp folder and clears the AppDomain keys the tests set.
    /// </summary>
    public abstract class AppDomainFixture : IDisposable
    {
        private static readonly string[] Keys =
        {
            "ApplicationData_ProductF71", "ApplicationData_SubProductF71", "ApplicationData_SubProductF71StaticFolder",
            "ApplicationData_SubProductF71_HACK", "ApplicationData_SubProductF71CLT", "PelreLiaRevitBidExtentionsF71.LocalizationLanguage",
            "PelreLiaRevitBidExtentionsF71.HelpURL", "PelreLiaRevitBidExtentionsF71.ActiveFunction",
            "PelreLiaRevitBidExtentionsF71.ComponentDisplayName", "PelreLiaRevitBidExtentionsF71.ComponentName",
            ConfigAppDomain.DesiredLanguageDomainKey, "G1HelpUrl",
        };

        /// <summary>
        /// Field initializers run before the constructor body, so these hold the values from before
        /// this fixture changed them.
        /// </summary>
        private readonly string _oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        protected AppDomainFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "BrilaVio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Root, "config"));
            Directory.CreateDirectory(Path.Combine(Root, "data"));
            // On Unix, .NET resolves the ApplicationData folder from XDG_CONFIG_HOME, so AppData
            // below lands inside Root.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        protected string Root { get; }

        /// <summary>
        /// The roaming application data folder as the code reads it.
        /// </summary>
        protected string AppData { get; }

        public void Dispose()
        {
            foreach (string key in Keys)
            {
                AppDomain.CurrentDomain.SetData(key, null);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfig);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _oldData);
            // Recursive, so files the tests wrote go with the folder.
            Directory.Delete(Root, true);
        }
    }
}
