// Stand-in for the Ac.Products library (not on this machine): a product component with its key/value parameters.
using System.Collections.Generic;

namespace Ac.Products
{
    /// <summary>
    /// A product component described by a list of key/value parameters.
    /// </summary>
    public class Component
    {
        /// <summary>
        /// The component's parameters.
        /// </summary>
        public List<Parameter> Parameters { get; } = new List<Parameter>();
    }
}
