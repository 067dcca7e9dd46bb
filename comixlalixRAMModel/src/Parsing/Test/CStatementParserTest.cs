/*
 * Tests CProgramParser.Parse on program text. They check which statement sits at each position,
 * counting from 1, the text each statement gives back, where the program ends, and that text
 * outside the grammar raises CParsingException.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.ixlalix.RAMModel.Parsing.Test {
    [TestClass]
    public class CStatementParserTest {

        [TestMethod]
        public void Parse() {
            string programText = "s(1);s(2)";
            CProgramParser parser = new CProgramParser();
            IProgram program = parser.Parse( programText );
            Assert.IsInstanceOfType( program.GetStatement( 1 ), typeof( CStatementAddOne ) );
            Assert.IsInstanceOfType( program.GetStatement( 2 ), typeof( CStatementAddOne ) );
        }

        [TestMethod]
        public void ParseSkipsBlanksAndEmptyStatements() {
            // Spaces, the empty statement between two semicolons, and both CRLF and LF line breaks
            // are dropped, which leaves four statements in source order.
            IProgram program = new CProgramParser().Parse( " s( 1 );;\r\nz(2)\n\nt(1,2) ;c(1,2,1)\n" );
            string[] texts = { "s(1)", "z(2)", "t(1,2)", "c(1,2,1)" };
            for( int i = 0; i < texts.Length; i++ ) {
                Assert.AreEqual( texts[i], program.GetStatement( i + 1 ).GetAsText() );
            }
            Assert.IsFalse( program.IsStatementDefinedAt( 5 ) );
        }

        [TestMethod]
        public void ParseRejectsWhatIsNotInTheGrammar() {
            // A wrong letter, a wrong number of arguments and a position 0.
            foreach( string source in new string[] { "s(1);x(1)", "t(1)", "c(1,2)", "z(0)" } ) {
                // ThrowsExactly fails when a subclass of CParsingException is thrown instead.
                Assert.ThrowsExactly<CParsingException>( () => new CProgramParser().Parse( source ) );
            }
        }
    }
}
