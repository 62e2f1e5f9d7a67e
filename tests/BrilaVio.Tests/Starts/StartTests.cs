using System;
using System.IO;
using Xunit;

namespace BrilaVio.Tests.Starts
{
    /// <summary>
    /// Each add-in command, loaded by the stand-in Revit host through its manifest and run on an example model.
    /// </summary>
    public class StartTests
    {
        private static string Run(params string[] args)
        {
            args[0] = Path.Combine(AppContext.BaseDirectory, "Starts", args[0]);
            args[1] = Path.Combine(AppContext.BaseDirectory, "Starts", args[1]);
            StringWriter output = new StringWriter();
            Assert.Equal(0, RevitHost.Program.Run(args, output));
            return output.ToString();
        }

        [Theory]
        [InlineData("truss.json", "Element 102 'Standard': trussmode: none -> W\nElement 102 'Standard': auto: 0 -> 1\n2 change(s).")]
        [InlineData("measuring.json", "Nothing changed in the model.")]
        public void TrussCommand_WritesModeAndFlagIntoTheSelectedGridOnly(string model, string changes)
        {
            string output = Run("BrilaVio.Revit.TrussRT.addin", model, "auto=true", "trussmode=W");

            Assert.EndsWith("Modify3DGridCommand: Succeeded\n" + changes + "\n", output.Replace("\r\n", "\n"));
        }

        [Fact]
        public void MeasureCommand_DimensionsEachSelectedElementInTheActiveView()
        {
            string output = Run("BrilaVio.Revit.FramingDimensioning.addin", "measuring.json", "Measure Selected Elements");

            Assert.Contains("Created dimension 110 in view 'Section A' (Linear - 2.5mm): 8.5 ft between elements 101, 101", output);
            Assert.Contains("Created dimension 111 in view 'Section A' (Linear - 2.5mm): 12 ft between elements 102, 102", output);
            Assert.Contains("2 change(s).", output);
        }
    }
}
