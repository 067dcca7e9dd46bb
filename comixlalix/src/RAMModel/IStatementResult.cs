namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// Represents the result of executing a statement
    /// </summary>
    public interface IStatementResult
    {
        /// <summary>
        /// Gets the index of the next statement to execute on a machine
        /// </summary>
        /// <returns>The index of the next statement to execute</returns>
        int GetNextStatementIndex();

        /// <summary>
        /// Checks if the result overrides the next statement to execute
        /// </summary>
        /// <returns>True if the next statement is overridden</returns>
        bool HasNextStatementOverride();
    }
}
