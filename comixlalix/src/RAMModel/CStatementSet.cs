namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// A type I statement
    /// </summary>
    public class CStatementSet : CAbstractStatement
    {
        /// <summary>
        /// The value
        /// </summary>
        private readonly long zlValue;

        /// <summary>
        /// The position
        /// </summary>
        private readonly int ziPosition;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">The value of the statement</param>
        /// <param name="position">The position that the statement places the value at</param>
        public CStatementSet(long value, int position)
        {
            // Positions on the tape are 1-based, so zero or a negative position is rejected here,
            // before any field is set.
            CContract.Assert(position >= 1, "position >= 1");

            zlValue = value;
            ziPosition = position;
        }

        /// <summary>
        /// The value of the statement
        /// </summary>
        public long Value
        {
            get { return zlValue; }
        }

        /// <summary>
        /// The position that the statement places the value at
        /// </summary>
        public int Position
        {
            get { return ziPosition; }
        }

        /// <summary>
        /// Executes the statement
        /// </summary>
        /// <param name="machine">The machine that the statement runs on</param>
        /// <returns>The statement result</returns>
        protected override IStatementResult DoExecute(IMachine machine)
        {
            // This overwrites whatever the cell held, so the value depends only on the statement
            // and never on the prior tape contents.
            machine.Tape.SetValue(zlValue, ziPosition);

            // A result built with no arguments lets the machine move on to the following
            // statement.
            return new CStatementResult();
        }

        /// <summary>
        /// Returns a text representation of the statement
        /// </summary>
        /// <returns>The text representation of the statement</returns>
        public override string GetAsText()
        {
            // Gives the short notation, for example a value of 7 at position 3 reads as i(7,3).
            return "i(" + zlValue + "," + ziPosition + ")";
        }
    }
}
