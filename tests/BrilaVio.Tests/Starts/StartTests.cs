/*
 * Runs add-in commands through the in-process host with a manifest and an example model and checks
 * the command log it writes. Exit code and output are both checked, so a cancelled run must return
 * 1 and still report no model change.
 */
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
        /// <summary>
        /// Rewrites the first two arguments, manifest and model, to paths under Starts in the test
        /// output folder, so callers must pass at least two; the params array is changed in place.
        /// </summary>
        private static string Run(int exitCode, params string[] args)
        {
            args[0] = Path.Combine(AppContext.BaseDirectory, "Starts", args[0]);
            args[1] = Path.Combine(AppContext.BaseDirectory, "Starts", args[1]);
            StringWriter output = new StringWriter();
            Assert.Equal(exitCode, RevitHost.Program.Run(args, output));
            // Windows line endings are folded so the expected strings can use \n alone.
            return output.ToString().Replace("\r\n", "\n");
        }

        [Theory]
        [InlineData("truss.json", "W", 0, "Succeeded\nElement 102 'Standard': trussmode: none -> W\nElement 102 'Standard': auto: 0 -> 1\n2 change(s).")]
        [InlineData("measuring.json", "W", 0, "Succeeded\nNothing changed in the model.")]
        [InlineData("truss.json", null, 1, "Cancelled - No truss mode given.\nNothing changed in the model.")]
        public void TrussCommand_WritesModeAndFlagIntoTheSelectedGridOnly(string model, string trussmode, int exitCode, string changes)
        {
            // Without a mode no key=value arguments are passed, which the command reports as
            // cancelled.
            string output = trussmode == null
                ? Run(exitCode, "BrilaVio.Revit.TrussRT.addin", model)
                : Run(exitCode, "BrilaVio.Revit.TrussRT.addin", model, "auto=true", "trussmode=" + trussmode);

            // EndsWith checks only the command's own closing lines.
            Assert.EndsWith("Modify3DGridCommand: " + changes + "\n", output);
        }

        [Fact]
        public void MeasureCommand_DimensionsEachSelectedElementInTheActiveView()
        {
            string output = Run(0, "BrilaVio.Revit.FramingDimensioning.addin", "measuring.json", "Measure Selected Elements");

            Assert.Contains("Created dimension 110 in view 'Section A' (Linear - 2.5mm): 8.5 ft between elements 101, 101", output);
            Assert.Contains("Created dimension 111 in view 'Section A' (Linear - 2.5mm): 12 ft between elements 102, 102", output);
            Assert.Contains("2 change(s).", output);
        }
    }
}
