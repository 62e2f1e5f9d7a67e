using BrilaVio.Common.ValueProviders.Interfaces;

namespace BrilaVio.Common.ValueProviders.Implementations
{
    /// <summary>
    /// Always provides the value it was given.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public class QuickProvider<T> : IValueProvider<T>
    {
        private readonly T _value;

        public QuickProvider(T value)
        {
            _value = value;
        }

        /// <inheritdoc />
        public T GetValue()
        {
            return _value;
        }
    }
}
