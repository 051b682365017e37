/*
 * Carries two failures from module loading at once: the primary one as the inner exception and a
 * second one in NestedException. The nested exception survives serialization under the key
 * "NestedException", written by GetObjectData and read back by the serialization constructor.
 * ToString lays both out in one block.
 */
namespace CrtImplementationDetails {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using System.Diagnostics.Contracts;

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {

        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        Exception m_nestedException;


        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            m_nestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(String message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            m_nestedException = nestedException;
        }

        public Exception NestedException
        {
            get { return m_nestedException; }
            set { m_nestedException = value; }
        }

        public override String ToString()
        {
            // A null inner exception, nested exception or message becomes an empty string. With
            // neither exception set, the output still shows the type and message, followed by two
            // empty marked sections.
            String nestedString = ((InnerException == null) ? String.Empty : InnerException.ToString());
            String innerNestedString = ((NestedException == null) ? String.Empty : NestedException.ToString());
            return String.Format(formatString, GetType(), ((Message != null) ? Message : String.Empty), nestedString, innerNestedString);
        }



        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("NestedException", m_nestedException, typeof(Exception));
        }


    }
}
