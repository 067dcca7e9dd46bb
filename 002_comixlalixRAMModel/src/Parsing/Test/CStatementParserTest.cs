using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.ixlalix.RAMModel.Parsing.Test {
    [TestClass]
    public class CStatementParserTest {

        [TestMethod]
        public void Parse() {
            // Statements are separated by semicolons.
            string programText = "s(1);s(2)";
            CProgramParser parser = new CProgramParser();
            IProgram program = parser.Parse( programText );
            // Statements are numbered from one, so the first parsed statement is at index 1.
            Assert.IsInstanceOfType( program.GetStatement( 1 ), typeof( CStatementAddOne ) );
            Assert.IsInstanceOfType( program.GetStatement( 2 ), typeof( CStatementAddOne ) );
        }
    }
}
