namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// A type V statement
    /// </summary>
    public class CStatementZero : CAbstractStatement
    {
        /// <summary>
        /// The position
        /// </summary>
        private readonly int ziPosition;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="position">The position</param>
        public CStatementZero(int position)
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
            // The cell is cleared without being read, so its prior value never affects the result.
            machine.Tape.SetValue(0, ziPosition);

            return new CStatementResult();
        }

        /// <summary>
        /// Returns a text representation of the statement
        /// </summary>
        /// <returns>The text representation of the statement</returns>
        public override string GetAsText()
        {
            // Gives the short notation, for example clearing cell 2 reads as z(2).
            return "z(" + ziPosition + ")";
        }
    }
}
