using System.Reflection;

namespace BrilaVio.Utilities
{
    /// <summary>
    /// Helpers that work on objects through reflection.
    /// </summary>
    public static class ReflectionUtils
    {
        /// <summary>
        /// Copies every public readable and writable instance property declared on TBase (or its own
        /// bases) from source to target, so a derived object starts with the values of a base object.
        /// Properties that only TDerived declares keep their values.
        /// </summary>
        public static void CopyBaseClassValuesToDerivedClass<TBase, TDerived>(TBase source, TDerived target)
            where TDerived : TBase
        {
            foreach (PropertyInfo property in typeof(TBase).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(target, property.GetValue(source));
                }
            }
        }
    }
}
