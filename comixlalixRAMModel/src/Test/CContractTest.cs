/*
 * Checks that CContract failures fill in their message placeholders, and that asking for another
 * exception type still throws CContractException.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.ixlalix.Test {
    [TestClass]
    public class CContractTest {

        [TestMethod]
        public void MessageTemplatesAreFilled() {
            // ThrowsExactly fails on any subclass, so the thrown type must be CContractException
            // itself.
            CContractException e = Assert.ThrowsExactly<CContractException>( () => CContract.AssertIsAssignableFrom( typeof( string ), typeof( int ) ) );
            Assert.AreEqual( "Type=[System.String] is not assignable from Type=[System.Int32]", e.Message );

            // Another exception type asked for is the inner exception, with the same message.
            e = Assert.ThrowsExactly<CContractException>( () => CContract.Assert<ArgumentException>( false, "", "{0} and {1}", new object[] { 3, 4 } ) );
            // The values 3 and 4 fill the {0} and {1} slots of the template.
            Assert.AreEqual( "3 and 4", e.Message );
            Assert.IsInstanceOfType( e.InnerException, typeof( ArgumentException ) );
            Assert.AreEqual( "3 and 4", e.InnerException.Message );
        }
    }
}
