using System.Collections.Generic;

namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// A virtual tape
    /// </summary>
    public interface ITape
    {
        /// <summary>
        /// Gets the values from the tape
        /// </summary>
        IEnumerable<long> Values { get; }

        /// <summary>
        /// Sets a value on the tape
        /// </summary>
        /// <param name="value">The value to set</param>
        /// <param name="position">The 1-based position on the tape to place the value</param>
        void SetValue(long value, int position);

        /// <summary>
        /// Gets a value from the tape
        /// </summary>
        /// <param name="position">The 1-based position to get the value</param>
        /// <returns>The value at the specified position</returns>
        long GetValue(int position);
    }
}
