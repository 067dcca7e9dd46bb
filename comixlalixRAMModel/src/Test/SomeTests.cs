/*
 * Runs register-machine programs on CMachine and checks what Execute returns, the step limit, the
 * states it reports while running, and CLoopDetectedException when a run does not end. Programs
 * are built from a statement array passed to CProgram or as CAbstractProgram subclasses, and the
 * input array fills the first registers.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.ixlalix.RAMModel.Test {
    [TestClass]
    public class SomeTests {
        [TestMethod]
        [ExpectedException( typeof( com.ixlalix.CLoopDetectedException ) )]
        public void LoopDetection() {
            // A program whose only statement is c(1) never reaches its end, so Execute is expected
            // to throw instead of returning.
            IProgram p = new CProgram( new IStatement[] { new CStatementCondition( 1 ) } );
            long result = new CMachine().Execute( p );
        }

        [TestMethod]
        public void MaxAllowedStepsSetsTheLimit() {
            IProgram p = new CProgram( new IStatement[] { new CStatementAddOne( 1 ), new CStatementAddOne( 1 ) } );
            // The first constructor argument caps the number of steps. Two s(1) statements need
            // two steps, so a cap of 2 returns register 1 as 0+2, while a cap of 1 throws.
            Assert.AreEqual<long>( 2, new CMachine( 2, new long[] { } ).Execute( p ) );
            Assert.ThrowsExactly<com.ixlalix.CLoopDetectedException>( () => new CMachine( 1, new long[] { } ).Execute( p ) );
        }

        [TestMethod]
        public void ProgramInCodeReportsEveryState() {
            IProgram p = new CProgram( new IStatement[] { new CStatementSet( 7, 3 ), new CStatementZero( 2 ), new CStatementTransfer( 3, 1 ) } );
            CMachine machine = new CMachine( new long[] { 5, 6 } );
            System.Collections.Generic.List<string> states = new System.Collections.Generic.List<string>();
            // One state is reported before each of the three statements and one after the last.
            // Each gives the step count, the next statement number, its text (blank past the end)
            // and the register values, with register 3 shown once i(7,3) writes it.
            machine.NotifyProcessingState += ( sender, e ) => states.Add( e.MachineState.GetAsText() );
            Assert.AreEqual<long>( 7, machine.Execute( p ) );
            CollectionAssert.AreEqual( new string[] {
                "00000 00001 i(7,3)      005 006 ",
                "00001 00002 z(2)        005 006 007 ",
                "00002 00003 t(3,1)      005 000 007 ",
                "00003 00004             007 000 007 " }, states );
        }

        [TestMethod]
        public void XMinus1_WhenXIsGreaterThanOne() {
            IProgram p = new CProgramXMinus1();
            long x = 5;
            long result = new CMachine( new long[] { x } ).Execute( p );
            Assert.AreEqual<long>( 4, result );
        }

        [TestMethod]
        public void XMinus1_WhenXIsEqualToOne() {
            // For x = 1 the test passes with either a result of 0 or a CLoopDetectedException,
            // while a failed assertion is a different exception and still fails it.
            try {
                IProgram p = new CProgramXMinus1();
                long x = 1;
                long result = new CMachine( new long[] { x } ).Execute( p );
                Assert.AreEqual<long>( 0, result );
            }
            catch( com.ixlalix.CLoopDetectedException ) {
                // this is what we expect when x == 1
            }
        }

        [TestMethod]
        public void XMinus1_WhenXIsLessThanOne() {
            IProgram p = new CProgramXMinus1();
            long x = 0;
            long result = new CMachine( new long[] { x } ).Execute( p );
            Assert.AreEqual<long>( 0, result );
        }

        [TestMethod]
        public void XMinusY_VersionA_WhenXIsGreaterThanY() {
            IProgram p = new CProgramXMinusY_VersionA();
            long x = 5, y = 3;
            long result = new CMachine( new long[] { x, y } ).Execute( p );
            Assert.AreEqual<long>( 2, result );
        }

        [TestMethod]
        public void XMinusY_VersionA_WhenXIsEqualToY() {
            IProgram p = new CProgramXMinusY_VersionA();
            long x = 5, y = 5;
            long result = new CMachine( new long[] { x, y } ).Execute( p );
            Assert.AreEqual<long>( 0, result );
        }

        [TestMethod]
        [ExpectedException( typeof( com.ixlalix.CLoopDetectedException ) )]
        public void XMinusY_VersionA_WhenXIsLessThanY() {
            IProgram p = new CProgramXMinusY_VersionA();
            long x = 5, y = 7;
            long result = new CMachine( new long[] { x, y } ).Execute( p );
            
        }
    }

    /// <summary>
    /// This implements the machine program for computing the expression x-y (Version A)
    /// </summary>
    public sealed class CProgramXMinusY_VersionA : CAbstractProgram {
        /// <summary>
        /// Registers 1 and 2 hold x and y. While they differ, statements 2 to 4 add one to y and to
        /// register 3 and return to statement 1, and once they match, statement 5 copies the count
        /// into register 1. For x=5, y=3, two rounds give 2, and for y &gt; x the run never ends.
        /// </summary>
        public CProgramXMinusY_VersionA()
            : base( new IStatement[] {
                new CStatementCondition(1, 2, 5),
                new CStatementAddOne(2),
                new CStatementAddOne(3),
                new CStatementCondition(1),
                new CStatementTransfer(3,1),
            } ) {
        }
    }

    /// <summary>
    /// This implements the machine program for computing the expression x-1
    /// </summary>
    public sealed class CProgramXMinus1 : CAbstractProgram {
        /// <summary>
        /// For x=0, statement 1 finds x equal to the unset register 4 and jumps to 99, past the
        /// program, which leaves 0. Otherwise register 3 counts up from 1 with register 2 one
        /// behind until register 3 equals x, and statement 7 copies register 2 into register 1, so
        /// x=5 gives 4.
        /// </summary>
        public CProgramXMinus1()
            : base( new IStatement[] {
                new CStatementCondition(1, 4, 99),
                new CStatementAddOne(3),
                new CStatementCondition(1, 3, 7),
                new CStatementAddOne(2),
                new CStatementAddOne(3),
                new CStatementCondition(3),
                new CStatementTransfer(2,1),
            } ) {
        }
    }
}
