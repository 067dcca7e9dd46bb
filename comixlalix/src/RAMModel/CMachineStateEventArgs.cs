/*
 * Carries one machine state snapshot to NotifyProcessingState handlers; the constructor rejects a
 * null state, so handlers can read MachineState without checking it.
 */
using System;

namespace com.ixlalix.RAMModel
{
    public class CMachineStateEventArgs : EventArgs
    {
        private readonly IMachineState zPMachineState;
        public CMachineStateEventArgs(IMachineState machineState)
        {
            CContract.AssertIsNotNull("machineState", machineState);

            this.zPMachineState = machineState;
        }
        public IMachineState MachineState
        {
            get { return this.zPMachineState; }
        }
    }
}
