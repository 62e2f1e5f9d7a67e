namespace BrilaVio.Repository.TalvoLorRepository.Enums
{
    /// <summary>
    /// Holds the enums of the TalvoLor repository, brought in by callers with <c>using static</c>.
    /// </summary>
    public static class TalvoLorEnums
    {
    }
}
