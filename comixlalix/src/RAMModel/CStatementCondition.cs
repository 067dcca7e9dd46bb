namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// A type II statement
    /// </summary>
    public class CStatementCondition : CAbstractStatement
    {
        /// <summary>
        /// The left data position
        /// </summary>
        private readonly int ziLeftDataPosition;

        /// <summary>
        /// The right data position
        /// </summary>
        private readonly int ziRightDataPosition;

        /// <summary>
        /// The next statement position when true
        /// </summary>
        private readonly int ziNextStatementPositionWhenTrue;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nextStatementPositionWhenTrue">The next statement position when true</param>
        public CStatementCondition(int nextStatementPositionWhenTrue) : this(1, 1, nextStatementPositionWhenTrue) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="leftDataPosition">The left data position</param>
        /// <param name="rightDataPosition">The right data position</param>
        /// <param name="nextStatementPositionWhenTrue">The next statement position when true</param>
        public CStatementCondition(int leftDataPosition, int rightDataPosition, int nextStatementPositionWhenTrue)
        {
            // All three positions are 1-based, so each is checked before any field is assigned and
            // a bad value leaves no partial object.
            CContract.Assert(leftDataPosition >= 1, "leftDataPosition >= 1");
            CContract.Assert(rightDataPosition >= 1, "rightDataPosition >= 1");
            // The jump target is only checked against the lower bound; whether a statement exists
            // at that position is not checked here.
            CContract.Assert(nextStatementPositionWhenTrue >= 1, "nextStatementPositionWhenTrue >= 1");

            ziLeftDataPosition = leftDataPosition;
            ziRightDataPosition = rightDataPosition;
            ziNextStatementPositionWhenTrue = nextStatementPositionWhenTrue;
        }

        /// <summary>
        /// The left data position
        /// </summary>
        public int LeftDataPosition
        {
            get { return ziLeftDataPosition; }
        }

        /// <summary>
        /// The right data position
        /// </summary>
        public int RightDataPosition
        {
            get { return ziRightDataPosition; }
        }

        /// <summary>
        /// The next statement position when true
        /// </summary>
        public int NextStatementPositionWhenTrue
        {
            get { return ziNextStatementPositionWhenTrue; }
        }

        /// <summary>
        /// Executes the statement
        /// </summary>
        /// <param name="machine">The machine that the statement runs on</param>
        /// <returns>The statement result</returns>
        protected override IStatementResult DoExecute(IMachine machine)
        {
            // Same position means equal values, so jump to the true target
            if (ziLeftDataPosition == ziRightDataPosition)
            {
                // A cell always equals itself, so the jump is taken without reading the tape; this
                // also holds when the single-argument constructor sets both positions to 1.
                return new CStatementResult(ziNextStatementPositionWhenTrue);
            }

            // Both cells are read before comparing, so the tape sees two reads even when the
            // values later differ.
            long lLeftValue = machine.Tape.GetValue(ziLeftDataPosition);
            long lRightValue = machine.Tape.GetValue(ziRightDataPosition);

            // Equal values, so jump to the true target
            if (lLeftValue == lRightValue)
            {
                // The result carries the target position, which overrides the normal move to the
                // following statement.
                return new CStatementResult(ziNextStatementPositionWhenTrue);
            }

            // When the values differ, no override is given and execution falls through to the next
            // statement.
            return new CStatementResult();
        }

        /// <summary>
        /// Returns a text representation of the statement
        /// </summary>
        /// <returns>The text representation of the statement</returns>
        public override string GetAsText()
        {
            // Gives the short notation, for example comparing cells 1 and 2 with target 5 reads as
            // c(1,2,5).
            return "c(" + ziLeftDataPosition + "," + ziRightDataPosition + "," + ziNextStatementPositionWhenTrue + ")";
        }
    }
}
