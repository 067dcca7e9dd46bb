/*
 * Signals that a machine run went on too long: CMachine.Execute throws it when its step counter
 * passes the configured maximum, before running that step.
 */
using System;

namespace com.ixlalix
{
    public class CLoopDetectedException : Exception
    {
        public CLoopDetectedException() { }
        public CLoopDetectedException(string message) : this(message, null) { }
        public CLoopDetectedException(string message, Exception innerException) : base(message, innerException) { }
        public CLoopDetectedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
