namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// Increments a register by one; an unset register goes from 0 to 1.
    /// </summary>
    public class CStatementAddOne : CAbstractStatement
    {
        private readonly int ziRegisterPosition;
        public CStatementAddOne(int iRegisterPosition)
        {
            CContract.Assert((iRegisterPosition >= 1), "iRegisterPosition >= 1");
            this.ziRegisterPosition = iRegisterPosition;
        }
        protected override IStatementResult DoExecute(IMachine machine)
        {
            long value = machine.Tape.GetValue(this.ziRegisterPosition); //Backs the Tape Enough...

            // A register already at long.MaxValue wraps to a negative value, which SetValue
            // rejects with a contract exception.
            machine.Tape.SetValue(value + 1, this.ziRegisterPosition);

            return new CStatementResult();
        }
        public override string GetAsText()
        {
            return "s(" + this.ziRegisterPosition + ")";
        }
    }
}
