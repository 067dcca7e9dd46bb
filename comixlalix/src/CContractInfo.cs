namespace com.ixlalix
{
    /// <summary>
    /// A contract info class
    /// </summary>
    public class CContractInfo
    {
        /// <summary>
        /// The name of the contract info
        /// </summary>
        private string zsName;

        /// <summary>
        /// The value of the contract info
        /// </summary>
        private object zoValue;

        /// <summary>
        /// The name
        /// </summary>
        public string Name { get { return zsName; } set { zsName = value; } }

        /// <summary>
        /// The value
        /// </summary>
        public object Value { get { return zoValue; } set { zoValue = value; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sName">The name</param>
        /// <param name="oValue">The value</param>
        public CContractInfo(string sName, object oValue)
        {
            // The name and value are stored as given, with no check, so either may be null and
            // later readers must allow for that.
            Name = sName;
            // The value is kept as an object reference, so a mutable value can change after this
            // info is built.
            Value = oValue;
        }
    }
}
