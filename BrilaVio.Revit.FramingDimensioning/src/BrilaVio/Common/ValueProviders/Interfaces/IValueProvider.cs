namespace BrilaVio.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Provides a value when it is asked for.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public interface IValueProvider<T>
    {
        /// <summary>
        /// The value at the time of the call.
        /// </summary>
        T GetValue();
    }
}
