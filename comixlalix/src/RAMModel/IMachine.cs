using System;

namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// A machine
    /// </summary>
    public interface IMachine
    {
        /// <summary>
        /// The virtual tape that the machine is currently using
        /// </summary>
        ITape Tape { get; }

        /// <summary>
        /// Executes a program
        /// </summary>
        /// <param name="program">The program to execute</param>
        /// <returns>The result of the program execution</returns>
        long Execute(IProgram program);

        /// <summary>
        /// Event handler for a machine notifying the state
        /// </summary>
        event EventHandler<CMachineStateEventArgs> NotifyProcessingState;
    }
}
