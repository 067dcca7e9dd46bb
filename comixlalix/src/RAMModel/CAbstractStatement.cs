/*
 * Execute rejects a null machine, then hands the work to the subclass's DoExecute and returns its
 * result unchanged.
 */
namespace com.ixlalix.RAMModel
{
    public abstract class CAbstractStatement : IStatement
    {
        protected abstract IStatementResult DoExecute(IMachine machine);
        public abstract string GetAsText();
        public IStatementResult Execute(IMachine machine)
        {
            CContract.AssertIsNotNull("machine", machine);

            IStatementResult result = this.DoExecute(machine);

            return result;
        }
    }
}
