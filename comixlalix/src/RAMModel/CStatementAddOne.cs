namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// A type IV statement
    /// </summary>
    public class CStatementAddOne : CAbstractStatement
    {
        /// <summary>
        /// The position
        /// </summary>
        private readonly int ziPosition;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="position">The position</param>
        public CStatementAddOne(int position)
        {
            // Tape positions are 1-based, so a position below 1 is rejected at construction rather
            // than at run time.
            CContract.Assert(position >= 1, "position >= 1");

            ziPosition = position;
        }

        /// <summary>
        /// The position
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
            long lValue = machine.Tape.GetValue(ziPosition);
            // This reads and then writes the same cell, so a value of 4 becomes 5; the sum uses
            // long arithmetic with no overflow check.
            machine.Tape.SetValue(lValue + 1, ziPosition);

            return new CStatementResult();
        }

        /// <summary>
        /// Returns a text representation of the statement
        /// </summary>
        /// <returns>The text representation of the statement</returns>
        public override string GetAsText()
        {
            // Gives the short notation, for example incrementing cell 3 reads as s(3).
            return "s(" + ziPosition + ")";
        }
    }
}
