namespace BrilaVio.Repository.Configuration
{
    /// <summary>
    /// Marks a configuration that is kept as XML.
    /// </summary>
    public interface IXmlConfiguration
    {
    }
}
