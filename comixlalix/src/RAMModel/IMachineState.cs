namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// Represents the state of a machine
    /// </summary>
    public interface IMachineState
    {
        /// <summary>
        /// Returns a string representation of the state
        /// </summary>
        /// <returns>The text representation of the state</returns>
        string GetAsText();

        /// <summary>
        /// The current step of the machine
        /// </summary>
        int StepIndex { get; }

        /// <summary>
        /// The next statement to execute
        /// </summary>
        int NextStatementIndex { get; }

        /// <summary>
        /// The machine that had the state
        /// </summary>
        IMachine Machine { get; }
    }
}
