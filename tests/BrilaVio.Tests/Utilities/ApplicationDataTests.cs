/*
 * Checks how ApplicationData builds settings file paths from the product keys in the AppDomain,
 * and how it writes and reads XML there. Each test starts from the fixture's empty temp folders
 * and cleared keys, so paths come from AppData plus the keys each test sets.
 */
using System;
using System.IO;
using BrilaVio.Utilities.AppDomainUtils;
using Xunit;
using static BrilaVio.Utilities.AppDomainUtils.ApplicationData;

namespace BrilaVio.Tests.Utilities
{
    [Collection("AppDomain")]
    public class ApplicationDataTests : AppDomainFixture
    {
        /// <summary>
        /// Public, with public settable properties, so XmlSerializer can write and read it.
        /// </summary>
        public class Cfg
        {
            public int A { get; set; }

            public string B { get; set; }
        }

        /// <summary>
        /// Rows: None returns the same name and keeps the file; Delete returns it after removing
        /// the file; AddIndex returns a1.xml and keeps the old one; DeleteOrAddIndex deletes and
        /// returns the plain name.
        /// </summary>
        [Theory]
        [InlineData(FileExistsAction.None, false, true)]
        [InlineData(FileExistsAction.Delete, false, false)]
        [InlineData(FileExistsAction.AddIndex, true, true)]
        [InlineData(FileExistsAction.DeleteOrAddIndex, false, false)]
        public void GetFileName_AppliesActionToExistingFile(FileExistsAction action, bool indexed, bool oldFileKept)
        {
            ConfigAppDomain.SetValue("ApplicationData_ProductF71", "P");
            ConfigAppDomain.SetValue("ApplicationData_SubProductF71", "S");
            string plain = GetFileName("a.xml", FileExistsAction.None);
            // The expected name puts a literal backslash before the file, not a Path.Combine
            // separator.
            Assert.Equal(Path.Combine(AppData, "P", "S") + "\\a.xml", plain);
            // Creates the file so the second call meets an existing one.
            File.WriteAllText(plain, "x");

            string result = GetFileName("a.xml", action);

            Assert.Equal(indexed ? Path.Combine(AppData, "P", "S", "a1.xml") : plain, result);
            Assert.Equal(oldFileKept, File.Exists(plain));
        }

        [Fact]
        public void GetFileNameInFolder_CreatesAndKeepsSubfolder()
        {
            string plain = GetFileNameInFolder("sub/a.xml", Root, FileExistsAction.None);
            File.WriteAllText(plain, "x");

            // The index goes inside the created sub folder: a.xml becomes a1.xml beside it.
            string result = GetFileNameInFolder("sub/a.xml", Root, FileExistsAction.AddIndex);

            Assert.Equal(Path.Combine(Path.GetDirectoryName(plain), "a1.xml"), result);
        }

        /// <summary>
        /// Rows: a plain sub product names the folder; CLT with a static folder uses that folder;
        /// OAK falls back to Revit; a hack value overrides the rest.
        /// </summary>
        [Theory]
        [InlineData("S", null, null, null, "S")]
        [InlineData("CLT", null, "ST", null, "ST")]
        [InlineData("OAK", null, null, null, "Revit")]
        [InlineData("CLT", null, "ST", "H", "H")]
        public void GetFileName_ChoosesSubProductFolder(string sub, string subClt, string staticFolder, string hack, string expected)
        {
            ConfigAppDomain.SetValue("ApplicationData_ProductF71", "P");
            ConfigAppDomain.SetValue("ApplicationData_SubProductF71", sub);
            ConfigAppDomain.SetValue("ApplicationData_SubProductF71CLT", subClt);
            ConfigAppDomain.SetValue("ApplicationData_SubProductF71StaticFolder", staticFolder);
            ConfigAppDomain.SetValue("ApplicationData_SubProductF71_HACK", hack);

            Assert.Equal(Path.Combine(AppData, "P", expected) + "\\f.txt", GetFileName("f.txt", false));
            // Asking for the name also creates the chosen folder.
            Assert.True(Directory.Exists(Path.Combine(AppData, "P", expected)));
        }

        [Fact]
        public void GetFileName_WithoutConfiguration_UsesResourceDefaults()
        {
            Assert.Equal(Path.Combine(AppData, "BrilaVio", "Revit") + "\\f.txt", GetFileName("f.txt", false));
        }

        [Fact]
        public void SerializeXml_RoundTripsThroughAppFolder()
        {
            SerializeXml(new Cfg { A = 5, B = "q" }, "c.xml");

            Cfg read = (Cfg)DeserializeXml(typeof(Cfg), "c.xml");

            Assert.Equal(5, read.A);
            Assert.Equal("q", read.B);
            // A file that does not exist reads back as null.
            Assert.Null(DeserializeXml(typeof(Cfg), "missing.xml"));
            File.WriteAllText(GetFileName("c.xml", false), "<Cfg><A>");
            // Truncated XML read with the third argument true yields null rather than throwing.
            Assert.Null(DeserializeXml(typeof(Cfg), "c.xml", true));
        }

        [Fact]
        public void SerializeXmlWithPreservedDates_KeepsLastWriteTime()
        {
            string path = Path.Combine(Root, "d.xml");
            SerializeXmlWithPath(new Cfg { A = 1 }, path);
            DateTime old = new DateTime(2001, 2, 3, 4, 5, 6);
            File.SetLastWriteTime(path, old);

            SerializeXmlWithPreservedDates(new Cfg { A = 2 }, path);

            Assert.Equal(2, ((Cfg)DeserializeXmlFromPath(typeof(Cfg), path)).A);
            Assert.Equal(old, File.GetLastWriteTime(path));
            // GetFiles lists files only, so the config and data folders do not count; no extra
            // file is left beside d.xml.
            Assert.Single(Directory.GetFiles(Root));
        }
    }
}
