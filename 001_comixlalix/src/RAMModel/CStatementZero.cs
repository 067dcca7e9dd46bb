namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// Sets a register to 0, growing the tape if the register lies beyond its end.
    /// </summary>
    public class CStatementZero : CAbstractStatement
    {
        private readonly int ziRegisterPosition;
        public CStatementZero(int iRegisterPosition)
        {
            // Register positions are 1-based; 0 is rejected at construction time, not at run time.
            CContract.Assert((iRegisterPosition >= 1), "iRegisterPosition >= 1");
            this.ziRegisterPosition = iRegisterPosition;
        }
        protected override IStatementResult DoExecute(IMachine machine)
        {
            machine.Tape.SetValue(0, this.ziRegisterPosition);

            return new CStatementResult();
        }
        public override string GetAsText()
        {
            return "z(" + this.ziRegisterPosition + ")";
        }
    }
}
