namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// A statement
    /// </summary>
    public interface IStatement
    {
        /// <summary>
        /// Returns the statement as a text representation
        /// </summary>
        /// <returns>The text representation of the statement</returns>
        string GetAsText();

        /// <summary>
        /// Executes the statement on a machine
        /// </summary>
        /// <param name="machine">The machine that the statement runs on</param>
        /// <returns>The statement result</returns>
        IStatementResult Execute(IMachine machine);
    }
}
