/*
 * Holds a snapshot of a run: the step count, the next statement index, and references to the live
 * machine and program. GetAsText formats it as one trace line. The tape is read when the text is
 * built, not when the snapshot is taken, so an older snapshot prints the register values as they
 * are at that later time.
 */
using System.Linq;
using System.Text;

namespace com.ixlalix.RAMModel
{
    public class CMachineState : IMachineState
    {
        private readonly int ziStepIndex;
        private readonly int ziNextStatementIndex;

        private readonly IMachine zPMachine;
        private readonly IProgram zPProgram;
        public CMachineState(int iStepIndex, int iNextStatementIndex, IMachine machine, IProgram program)
        {
            CContract.Assert((iStepIndex >= 0), "iStepIndex >= 0");
            // The index must be positive but may lie past the program's end, which marks the
            // halted state.
            CContract.Assert((iNextStatementIndex >= 1), "iNextStatementIndex >= 1");
            CContract.AssertIsNotNull("machine", machine);
            CContract.AssertIsNotNull("program", program);

            this.ziStepIndex = iStepIndex;
            this.ziNextStatementIndex = iNextStatementIndex;
            this.zPMachine = machine;
            this.zPProgram = program;
        }
        public int StepIndex
        {
            get { return this.ziStepIndex; }
        }

        public int NextStatementIndex
        {
            get { return this.ziNextStatementIndex; }
        }

        public IMachine Machine
        {
            get { return this.zPMachine; }
        }

        public IProgram Program
        {
            get { return this.zPProgram; }
        }

        public string GetAsText()
        {
            StringBuilder builder = new StringBuilder();

            // For example, step 7 with next statement 3 starts the line as "00007 00003 ".
            builder.Append(this.ziStepIndex.ToString("00000"));

            builder.Append(" ");
            builder.Append(this.ziNextStatementIndex.ToString("00000"));

            builder.Append(" ");

            // Once the run has halted there is no next statement, so blanks of the same width keep
            // the register columns aligned.
            if (this.zPProgram.IsStatementDefinedAt(this.ziNextStatementIndex))
            {
                // Statement text is padded to at least 12 characters; longer text is not cut, so
                // it shifts the register columns.
                builder.Append(this.zPProgram.GetStatement(this.ziNextStatementIndex).GetAsText().PadRight(12, ' '));
            }
            else
            {
                builder.Append("".PadRight(12, ' '));
            }

            foreach(long value in this.zPMachine.Tape.Values)
            {
                // Each register prints at least three digits, for example 5 as "005", followed by
                // a space.
                builder.Append(value.ToString("000"));
                builder.Append(" ");
            }

            return builder.ToString();
        }
    }
}
