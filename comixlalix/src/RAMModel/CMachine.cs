/*
 * Runs a program against a tape of registers and reports each state through an event. Execute
 * starts at statement 1 and repeats while the next index names a statement. After each statement
 * it follows any jump the result requests, or else moves to the next statement, and finally
 * returns register 1. A step counter capped by the constructor's limit stops runs that go on too
 * long. The tape is kept across calls, so a second Execute starts from the values left by the
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace com.ixlalix.RAMModel
{
    public class CMachine : IMachine
    {
        private const int MAX_STEPS_DEFAULT = 1000;
        private readonly ITape zTape;
        private readonly int ziMaxAllowedSteps;

        public CMachine() : this(MAX_STEPS_DEFAULT) { }
        public CMachine(int iMaxAllowedSteps) : this(iMaxAllowedSteps, new long[0]) { }
        public CMachine(IEnumerable<long> initialValues) : this(MAX_STEPS_DEFAULT, initialValues) { }
        public CMachine(int iMaxAllowedSteps, IEnumerable<long> initialValues)
        {
            CContract.Assert((iMaxAllowedSteps > 0), "iMaxAllowedSteps > 0");
            CContract.AssertIsNotNull("initialValues", initialValues);

            this.ziMaxAllowedSteps = iMaxAllowedSteps;
            this.zTape = new CTape(initialValues);
        }

        public event EventHandler<CMachineStateEventArgs> NotifyProcessingState;

        public ITape Tape
        {
            get { return this.zTape; }
        }

        public long Execute(IProgram program)
        {
            CContract.AssertIsNotNull("program", program);

            // Counting starts at 0, so the first notification reports step 0 before any statement
            // runs.
            int iStepIndex = 0;
            int iNextStatementIndex = 1;

            this.OnNotifyProcessingState(new CMachineStateEventArgs(
                new CMachineState(iStepIndex, iNextStatementIndex, this, program)));
            
            while (program.IsStatementDefinedAt(iNextStatementIndex))
            {
                iStepIndex++;

                // The check comes after the increment, so exactly ziMaxAllowedSteps statements may
                // run; with the default of 1000, the 1001st attempted step throws.
                if (iStepIndex > this.ziMaxAllowedSteps)
                {
                    throw new CLoopDetectedException();
                }

                IStatement statement = program.GetStatement(iNextStatementIndex);

                IStatementResult result = statement.Execute(this);

                // A jump target past the end makes the loop condition fail, which halts the
                // machine.
                if (result.HasNextStatementOverride())
                {
                    iNextStatementIndex = result.GetNextStatementIndex();
                }
                else
                {
                    iNextStatementIndex++;
                }

                // Published after each step, carrying the index of the statement that will run
                // next.
                this.OnNotifyProcessingState(new CMachineStateEventArgs(
                    new CMachineState(iStepIndex, iNextStatementIndex, this, program)));
            }

            // Reading register 1 extends the tape with zeros if it was never written, so a run
            // that never sets it returns 0.
            long valueR1 = this.zTape.GetValue(1);
            return valueR1;
        }

        protected virtual void OnNotifyProcessingState(CMachineStateEventArgs e)
        {
            if (this.NotifyProcessingState != null)
            {
                this.NotifyProcessingState(this, e);
            }
        }

    }
}
