using System.Collections.Generic;

namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// Represents a program
    /// </summary>
    public sealed class CProgram : CAbstractProgram
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="statements">The statements</param>
        public CProgram(IEnumerable<IStatement> statements) : base(statements) { }
    }
}
