namespace com.ixlalix.RAMModel
{
    /// <summary>
    /// Copies the source register into the destination; the source keeps its value.
    /// </summary>
    public class CStatementTransfer : CAbstractStatement
    {
        private readonly int ziSourceRegisterPosition;
        private readonly int ziDestRegisterPosition;

        public CStatementTransfer(int iSourceRegisterPosition, int iDestRegisterPosition)
        {
            CContract.Assert((iSourceRegisterPosition >= 1), "iSourceRegisterPosition >= 1");
            CContract.Assert((iDestRegisterPosition >= 1), "iDestRegisterPosition >= 1");

            this.ziSourceRegisterPosition = iSourceRegisterPosition;
            this.ziDestRegisterPosition = iDestRegisterPosition;
        }

        protected override IStatementResult DoExecute(IMachine machine)
        {
            // Reading first also extends the tape to the source position, so an unset source
            // copies 0.
            long value = machine.Tape.GetValue(this.ziSourceRegisterPosition);

            machine.Tape.SetValue(value, this.ziDestRegisterPosition);

            return new CStatementResult();
        }
        public override string GetAsText()
        {
            return "t(" + this.ziSourceRegisterPosition + "," + this.ziDestRegisterPosition + ")";
        }

    }
}
