using Xunit;

namespace BrilaVio.Tests.Part005
{
    /// <summary>
    /// MuiProgress keeps the last status process-wide, and the start tests run the command too: run alone.
    /// </summary>
    [CollectionDefinition("MuiProgress", DisableParallelization = true)]
    public class MuiProgressCollection
    {
    }
}
