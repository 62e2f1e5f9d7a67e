// Stand-in for the Ac.Products library (not on this machine): one key/value parameter of a component.
namespace Ac.Products
{
    /// <summary>
    /// One key/value parameter of a <see cref="Component"/>.
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// The parameter key, e.g. "AppGuid".
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The parameter value.
        /// </summary>
        public string Value { get; set; }
    }
}
