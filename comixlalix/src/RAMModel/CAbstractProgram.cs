/*
 * Holds a program as an ordered list of statements and exposes them through 1-based positions.
 * CMachine calls IsStatementDefinedAt before each step and then GetStatement, so any position past
 * the last statement ends a run instead of raising an error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace com.ixlalix.RAMModel
{
    public abstract class CAbstractProgram : IProgram
    {
        private readonly List<IStatement> zStatements;
        public CAbstractProgram(IEnumerable<IStatement> statements)
        {
            CContract.AssertIsNotNull("statements", statements);

            // The list is copied here, so later changes to the caller's sequence do not alter the
            // program.
            this.zStatements = new List<IStatement>(statements);
        }
        public IEnumerable<IStatement> Instructions
        {
            get 
            {
                foreach (IStatement statement in this.zStatements)
                {
                    yield return statement;
                }
            }
        }

        public bool IsStatementDefinedAt(int iPosition)
        {
            CContract.Assert((iPosition >= 1), "iPosition >= 1");
            return (iPosition <= this.zStatements.Count);
        }

        public IStatement GetStatement(int iPosition)
        {
            CContract.Assert((iPosition >= 1), "iPosition >= 1");
            CContract.Assert(this.IsStatementDefinedAt(iPosition), "this.IsStatementAt(iPosition)");
            // Position 1 maps to list index 0.
            return this.zStatements[iPosition - 1];
        }
    }
}
