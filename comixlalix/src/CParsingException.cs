/*
 * Signals malformed program text: CProgramParser and its nested statement parsers throw it for an
 * unknown leading letter, a bad call shape or unparsable arguments.
 */
using System;

namespace com.ixlalix
{
    public class CParsingException : Exception
    {
        public CParsingException() { }
        public CParsingException(string message) : this(message, null) { }
        public CParsingException(string message, Exception innerException) : base(message, innerException) { }
        public CParsingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
