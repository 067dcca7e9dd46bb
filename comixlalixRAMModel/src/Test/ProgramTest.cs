/*
 * Run captures what the entry point prints for an argument array, and each test checks that text
 * against an exact trace, a suffix or a prefix.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.ixlalix.RAMModel.Test {
    /// <summary>
    /// Runs the command-line program through its own entry point and reads what it prints.
    /// </summary>
    [TestClass]
    public class ProgramTest {
        /// <summary>
        /// For input 4, s(1) makes 5 and t(1,2) copies it to a second register, so Result is 5.
        /// </summary>
        private static readonly string Trace = string.Join( Environment.NewLine,
            "#STEP STIDX             TAPE",
            "00000 00001 s(1)        004 ",
            "00001 00002 t(1,2)      005 ",
            "00002 00003             005 005 ",
            "Execution Completed. Result=[5]",
            "" );

        private static string Run( params string[] args ) {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut( output );
            try {
                // Wrapping args in object[] makes Invoke pass it as Main's one parameter instead
                // of spreading it.
                typeof( CMachine ).Assembly.EntryPoint.Invoke( null, new object[] { args } );
            }
            finally {
                // Restored in finally so a failing run leaves no later test writing into this
                // buffer.
                Console.SetOut( console );
            }
            return output.ToString();
        }

        [TestMethod]
        public void InlineProgram() {
            Assert.AreEqual( Trace, Run( "s(1);t(1,2)", "4" ) );
        }

        [TestMethod]
        public void ProgramFromFile() {
            string path = Path.GetTempFileName();
            try {
                File.WriteAllText( path, "s(1)\nt(1,2)\n" );
                // The trace matches the inline test, so newline-separated lines read like
                // semicolon-separated ones.
                Assert.AreEqual( Trace, Run( path, "4" ) );
            }
            finally {
                File.Delete( path );
            }
        }

        [TestMethod]
        public void LoopIsReported() {
            Assert.IsTrue( Run( "c(1,1,1)" ).EndsWith( "Execution halted in a loop." + Environment.NewLine ) );
        }

        [TestMethod]
        public void MistakesAreReported() {
            // These errors come back as printed text, not as exceptions out of Invoke.
            StringAssert.StartsWith( Run( "s(1);x(1)" ), "com.ixlalix.CParsingException: Parsing Error on TextStatement=[x(1)]" );
            StringAssert.StartsWith( Run(), "USAGE > com.ixlalix.URM Program v1 v2 v3 .... vi" );
        }
    }
}
