namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// A type III statement
    /// </summary>
    public class CStatementTransfer : CAbstractStatement
    {
        /// <summary>
        /// The source position
        /// </summary>
        private readonly int ziSourcePosition;

        /// <summary>
        /// The destination position
        /// </summary>
        private readonly int ziDestinationPosition;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sourcePosition">The source position</param>
        /// <param name="destinationPosition">The destination position</param>
        public CStatementTransfer(int sourcePosition, int destinationPosition)
        {
            // Both positions are 1-based; the source may equal the destination, which is handled
            // as a no-op when run.
            CContract.Assert(sourcePosition >= 1, "sourcePosition >= 1");
            CContract.Assert(destinationPosition >= 1, "destinationPosition >= 1");

            ziSourcePosition = sourcePosition;
            ziDestinationPosition = destinationPosition;
        }

        /// <summary>
        /// The source position
        /// </summary>
        public int SourcePosition
        {
            get { return ziSourcePosition; }
        }

        /// <summary>
        /// The destination position
        /// </summary>
        public int DestinationPosition
        {
            get { return ziDestinationPosition; }
        }

        /// <summary>
        /// Executes the statement
        /// </summary>
        /// <param name="machine">The machine that the statement runs on</param>
        /// <returns>The statement result</returns>
        protected override IStatementResult DoExecute(IMachine machine)
        {
            // Just keep that value where it is
            if (ziSourcePosition == ziDestinationPosition)
            {
                return new CStatementResult();
            }

            // The source is read first and then written, so the source cell itself is left
            // unchanged.
            long lSourceValue = machine.Tape.GetValue(ziSourcePosition);
            // The destination is overwritten, so the value it held before is lost.
            machine.Tape.SetValue(lSourceValue, ziDestinationPosition);

            return new CStatementResult();
        }

        /// <summary>
        /// Returns a text representation of the statement
        /// </summary>
        /// <returns>The text representation of the statement</returns>
        public override string GetAsText()
        {
            // Gives the short notation, for example copying cell 2 into cell 4 reads as t(2,4).
            return "t(" + ziSourcePosition + "," + ziDestinationPosition + ")";
        }
    }
}
