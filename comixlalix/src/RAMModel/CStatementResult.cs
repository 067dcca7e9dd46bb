/*
 * Tells the machine where to go after a statement. The parameterless constructor means "continue
 * with the next statement", and the other names a 1-based jump target. Zero stands for no jump, so
 * GetNextStatementIndex should only be called after HasNextStatementOverride returns true.
 */
namespace com.ixlalix.RAMModel
{
    public class CStatementResult : IStatementResult
    {
        private readonly int ziNextStatementIndex;
        public CStatementResult()
        {
            this.ziNextStatementIndex = 0; //Null
        }
        public CStatementResult(int iNextStatementIndex)
        {
            CContract.Assert((iNextStatementIndex >= 1), "iNextStatementIndex >= 1");
            this.ziNextStatementIndex = iNextStatementIndex;
        }
        public int GetNextStatementIndex()
        {
            CContract.Assert((this.ziNextStatementIndex > 0), "ziNextStatementIndex > 0");
            return this.ziNextStatementIndex;
        }
        public bool HasNextStatementOverride()
        {
            return (this.ziNextStatementIndex > 0);
        }
    }
}
