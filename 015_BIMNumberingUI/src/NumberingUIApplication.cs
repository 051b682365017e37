/*
 * Revit add-in entry point that registers one reinforcement-partition command handler at startup
 * and unregisters that same instance at shutdown.
 */
using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;

using BIM.Numbering.UI.RevitCommandHandlers;

namespace BIM.Numbering.UI
{
  [Transaction( TransactionMode.Manual )]
  public class NumberingUIApplication : IExternalApplication
  {
    public Result OnStartup( UIControlledApplication application )
    {
      m_numberingReinfPartitionsCmdHandler.Register( application );

      return Result.Succeeded;
    }

    public Result OnShutdown( UIControlledApplication application)
    {
      m_numberingReinfPartitionsCmdHandler.Unregister( application );

      return Result.Succeeded;
    }
    
    /// <summary>
    /// Created with the application, so the handler unregistered at shutdown is the one registered
    /// at startup.
    /// </summary>
    private RevitCommandHandler m_numberingReinfPartitionsCmdHandler = new ReinfPartitionsCommandHandler();
  }  
}
