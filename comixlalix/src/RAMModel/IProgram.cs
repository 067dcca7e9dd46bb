namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// A program
    /// </summary>
    public interface IProgram
    {
        /// <summary>
        /// Checks if a statement exists at a particular position in the program
        /// </summary>
        /// <param name="iPosition">The position</param>
        /// <returns>True if the statement exists</returns>
        bool IsStatementDefinedAt(int iPosition);

        /// <summary>
        /// Gets the statement at a particular position in a program
        /// </summary>
        /// <param name="iPosition">The position</param>
        /// <returns>The statement</returns>
        IStatement GetStatement(int iPosition);
    }
}
