namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// Jumps to one of two 1-based statement positions depending on whether the test register is 0.
    /// </summary>
    public class CStatementCondition : CAbstractStatement
    {
        private readonly int ziTestRegisterPosition;
        private readonly int ziZeroStatementIndex;
        private readonly int ziNotZeroStatementIndex;

        /// <summary>
        /// Targets are not checked against program length; one past the end is how a program halts.
        /// </summary>
        public CStatementCondition(int iTestRegisterPosition, int iZeroStatementIndex, int iNotZeroStatementIndex)
        {
            CContract.Assert((iTestRegisterPosition >= 1), "iTestRegisterPosition >= 1");
            CContract.Assert((iZeroStatementIndex >= 1), "iZeroStatementIndex >= 1");
            CContract.Assert((iNotZeroStatementIndex >= 1), "iNotZeroStatementIndex >= 1");

            this.ziTestRegisterPosition = iTestRegisterPosition;
            this.ziZeroStatementIndex = iZeroStatementIndex;
            this.ziNotZeroStatementIndex = iNotZeroStatementIndex;
        }

        protected override IStatementResult DoExecute(IMachine machine)
        {
            long value = machine.Tape.GetValue(this.ziTestRegisterPosition);

            // Registers are non-negative, so "not zero" here means positive.
            if (value == 0)
            {
                return new CStatementResult(this.ziZeroStatementIndex);
            }
            else
            {
                return new CStatementResult(this.ziNotZeroStatementIndex);
            }
        }
        public override string GetAsText()
        {
            return "c(" + this.ziTestRegisterPosition + "," + this.ziZeroStatementIndex + "," + this.ziNotZeroStatementIndex + ")";
        }
    }
}
