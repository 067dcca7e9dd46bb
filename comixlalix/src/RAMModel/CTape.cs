/*
 * Stores the registers as a zero-filled list that grows as needed, addressed by 1-based positions.
 * Both reading and writing first extend the list to the requested position, so any register can be
 * read and unwritten ones hold 0. Values therefore lists every register touched so far, including
 * registers that were only read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace com.ixlalix.RAMModel
{
    public class CTape : ITape
    {
        private readonly List<long> zSquares;

        public CTape() : this(new long[0]) {}
        public CTape(IEnumerable<long> initialValues)
        {
            this.zSquares = new List<long>(initialValues);
        }
        public IEnumerable<long> Values
        {
            get 
            { 
                foreach (long value in this.zSquares)
                {
                    yield return value;
                }
            }
        }
        public void SetValue(long value, int iPosition)
        {
            CContract.Assert((iPosition >= 1), "iPosition >= 1");
            // Registers hold only non-negative values.
            CContract.Assert((value >= 0), "value >= 0");

            this.ExtendTo(iPosition);

            this.zSquares[iPosition - 1] = value;
        }

        public long GetValue(int iPosition)
        {
            CContract.Assert((iPosition >= 1), "iPosition >= 1");

            // Reading register 5 on a two-register tape appends three zeros, so reads also grow
            // the tape and the trace output.
            this.ExtendTo(iPosition);

            return this.zSquares[iPosition - 1];
        }

        private void ExtendTo(int iPosition)
        {
            CContract.Assert((iPosition >= 1), "iPosition >= 1");
            while (this.zSquares.Count < iPosition)
            {
                this.zSquares.Add(0);
            }
        }
    }
}
