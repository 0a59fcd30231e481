using System;

namespace VelreLor.MvvmInfrastructure
{
    /// <summary>
    /// Event data that carries one value.
    /// </summary>
    public class GenericEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Creates the event data with its value.
        /// </summary>
        public GenericEventArgs(T value)
        {
            Value = value;
        }

        /// <summary>
        /// The value the event carries.
        /// </summary>
        public T Value { get; private set; }
    }
}
