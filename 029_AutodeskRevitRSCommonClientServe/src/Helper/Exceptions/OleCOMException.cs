using System;
using System.Runtime.InteropServices;
using Autodesk.Bcg.Logging;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions
{
    public class OleCOMException : COMException
    {
        public string Name = String.Empty;

        public OleCOMException(string name, COMException comException) 
            : base(comException.Message, comException)
        {
            Name = name;
        }

        public OleCOMException(string name, string message, COMException comException)
            : base(message + " : " + comException.Message, comException)
        {
            Name = name;
        }

        public override int ErrorCode
        {
            get { return ((COMException)InnerException).ErrorCode; }
        }

        public override string Message
        {
            get { return String.Format("{0} ; Name : {1}; Error Code : {2}", base.Message, Name, ErrorCode); }
        }
    }
}
