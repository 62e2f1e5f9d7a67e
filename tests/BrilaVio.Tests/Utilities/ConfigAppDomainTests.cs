/*
 * Tests for the static ConfigAppDomain settings store. They check that a blank language is stored
 * as "en", that InitAppDomain fills the product, sub-product, help URL and display name and clears
 * the active function, and how the sub-product keys drive the CLT and documentation predicates.
 * They also check the help URL lookup through a component's AppGuid parameter and the copy of
 * process environment variables. The store is shared static state, so each test writes the keys it
 * reads before asserting.
 */
using System;
using System.Collections.Generic;
using Ac.Products;
using BrilaVio.Utilities.AppDomainUtils;
using Xunit;

namespace BrilaVio.Tests.Utilities
{
    /// <summary>
    /// xUnit runs classes in the same named collection one after another rather than in parallel,
    /// which keeps tests from racing on the shared static settings.
    /// </summary>
    [Collection("AppDomain")]
    public class ConfigAppDomainTests : AppDomainFixture
    {
        [Fact]
        public void SetDesiredLanguage_StoresBlankAsEnglish()
        {
            ConfigAppDomain.SetDesiredLanguage(" ");

            // The stored value wins over the "de" argument, showing that whitespace-only input is
            // saved as "en" rather than left blank.
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("de"));
        }

        [Fact]
        public void InitAppDomain_StoresSettingsAndResetsActiveFunction()
        {
            ConfigAppDomain.SetActiveFunction("old");

            ConfigAppDomain.InitAppDomain("de", "P", "S", "http://h", "Display");

            Assert.Equal("de", ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsF71.LocalizationLanguage", ""));
            Assert.Equal("http://h", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("P", ConfigAppDomain.GetValue("ApplicationData_ProductF71", ""));
            Assert.Equal("S", ConfigAppDomain.GetValue("ApplicationData_SubProductF71", ""));
            // The "old" value set before init comes back empty, so InitAppDomain resets the active
            // function.
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.Equal("Display", ConfigAppDomain.GetComponentDisplayName());
        }

        /// <summary>
        /// Upper-case "CLT" and "OAK" count as CLT but "clt" does not, so the match is
        /// case-sensitive. Documentation is detected from either the main sub-product key or the
        /// CLT key.
        /// </summary>
        [Theory]
        [InlineData("CLT", null, true, false)]
        [InlineData("OAK", null, true, false)]
        [InlineData("clt", null, false, false)]
        [InlineData("DOCUMENTATION", null, false, true)]
        [InlineData("S", "DOCUMENTATION", false, true)]
        public void Predicates_FollowSubProduct(string sub, string subClt, bool clt, bool documentation)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductF71", sub);
            ConfigAppDomain.SetValue("ApplicationData_SubProductF71CLT", subClt);

            Assert.Equal(clt, ConfigAppDomain.IsWoodFramingClt());
            Assert.Equal(documentation, ConfigAppDomain.IsSmartDocumentation());
            // The combined predicate must equal the OR of the two single predicates in every case.
            Assert.Equal(clt || documentation, ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        }

        /// <summary>
        /// Only "G1" has a URL stored under "G1HelpUrl". An unknown guid, or a component with no
        /// AppGuid parameter, yields an empty string rather than null.
        /// </summary>
        [Theory]
        [InlineData("G1", "http://h")]
        [InlineData("G2", "")]
        [InlineData(null, "")]
        public void GetHelpAdress_ReadsUrlUnderAppGuid(string appGuid, string expected)
        {
            ConfigAppDomain.SetValue("G1HelpUrl", "http://h");
            Component component = new Component();
            if (appGuid != null)
            {
                component.Parameters.Add(new Parameter { Key = "AppGuid", Value = appGuid });
            }

            Assert.Equal(expected, ConfigAppDomain.GetHelpAdress(component));
        }

        [Fact]
        public void GetEnvironmentVariables_CopiesProcessEnvironment()
        {
            Dictionary<string, string> variables = EnviromentVariables.GetEnvironmentVariables();

            // The indexer fails the test if the key was not copied, so the copy must hold this key
            // with the live process value.
            Assert.Equal(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), variables["XDG_CONFIG_HOME"]);
        }
    }
}
