namespace BrilaVio.Repository.Configuration
{
    /// <summary>
    /// Marks an XML configuration of type T that is stored and loaded as a whole.
    /// </summary>
    public interface IXmlConfigurationWithPersistance<T>
    {
    }
}
