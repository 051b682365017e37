using System;
using System.Diagnostics;
using System.Reflection;

using Autodesk.Bcg.Logging;

#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.Helper
{
  // A utility class for measuring time consumption within blocks
  // How to use it:
  // private void Method()
  // {
  //    using ( BlockTimer blockTimer = new BlockTimer(MethodInfo.GetCurrentMethod()) )
  //    {
  //       // The code inside the parenthesis is there all the things you need to be timed.
  //    }
  // }
  public class BlockTimer : IDisposable
  {
      private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
      private string mMessage = string.Empty;
        
    public BlockTimer(string msg)
    {
       mMessage = msg;
       LogBlockTimer(mMessage + getMemoryUsageInfo(), true);
    }

    public BlockTimer(MethodBase methodBse) : this ( string.Format( "{0}.{1}", methodBse.DeclaringType.FullName, methodBse.Name ) ) {}
    public void Dispose()
    {
       Dispose( true );
       GC.SuppressFinalize( this );
    }

    protected virtual void Dispose(bool disposing)
    {
       if (disposing)
       {
          LogBlockTimer(mMessage + getMemoryUsageInfo(), false);
       }
    }

    private string getMemoryUsageInfo()
    {
       try
       { 
           using (Process currentProcess = Process.GetCurrentProcess())
           {
               string mem1Str = " Current Private Memory Size: " + currentProcess.PrivateMemorySize64 / 1024 / 1024 + " MB. ";
               return mem1Str;
           }
       }
       catch (Exception e)
       {
           return e.ToString();
       }
    }

    private void LogBlockTimer(string message, bool start)
    {
        Log.Debug( (start ? "BlockStart: " : "BlockEnd: ") + message );
    }
  }
} // end of namespace Autodesk.Revit.RS.Common.ClientServer.Helper

#pragma warning restore 1591
