using System;
using System.Reflection;
using System.Windows;

namespace AddInJournalClient
{
  /// <summary>
  /// The helper class to install the handler through RoutedEvent mechanism.
  /// </summary>
  public static class WPFEventInstaller
  {
    private static Assembly PresentationCoreAssembly = null;

    private static Assembly GetPresentationCore()
    {
      if (PresentationCoreAssembly == null)
      {
        var loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
        foreach (var asm in loadedAssemblies)
        {
          if (asm.GetName().Name.Equals(@"PresentationCore"))
          {
            PresentationCoreAssembly = asm;
            break;
          }
        }
      }

      return PresentationCoreAssembly;
    }

    /// <summary>
    /// Create a event handler for our Journal class.
    /// </summary>
    /// <param name="classType">Element according to rult.</param>
    /// <param name="routedEvent">Journal class.</param>
    /// <param name="handler">Delegate to bubble.</param>
    public static void RegisterClassHandler(Type classType, RoutedEvent routedEvent, Delegate handler)
    {
      // Register a event handler deletage on routed event
      EventManager.RegisterClassHandler(classType, routedEvent, handler, true);

      Assembly theAsm = GetPresentationCore();
      if (null == theAsm)
      {
        return;
      }
      Type globalEventManagerType = theAsm.GetType(@"System.Windows.GlobalEventManager");
      if (null == globalEventManagerType)
      {
        return;
      }

      DependencyObjectType dobjType = DependencyObjectType.FromSystemType(classType);

      MethodInfo getClassListenersMethod = globalEventManagerType.GetMethod(@"GetDTypedClassListeners", BindingFlags.Static | BindingFlags.NonPublic, null, new Type[] { typeof(DependencyObjectType), typeof(RoutedEvent) }, null);
      if (null == getClassListenersMethod)
      {
        return;
      }

      Object classListenersList = getClassListenersMethod.Invoke(null, new Object[] { dobjType, routedEvent });
      if (classListenersList == null)
      {
        return;
      }

      FieldInfo handlersField = classListenersList.GetType().GetField(@"Handlers", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic);
      if (null == handlersField)
      {
        return;
      }

      RoutedEventHandlerInfo[] handlerInfos = (RoutedEventHandlerInfo[])handlersField.GetValue(classListenersList);
      if (handlerInfos == null)
      {
        return;
      }

      // Keep the last added to the front of the array for raising.
      // The first one is the one we need to remove and re-add at the premium position.
      if (handlerInfos.Length > 1)
      {
        RoutedEventHandlerInfo[] arrangedHandlers = new RoutedEventHandlerInfo[handlerInfos.Length];
        int i = 1;
        for (int j = 0; j < handlerInfos.Length; j++)
        {
          if (!handlerInfos[j].Handler.Equals(handler))
          {
            arrangedHandlers[i] = handlerInfos[j];
            ++i;
          }
          else
          {
            arrangedHandlers[0] = handlerInfos[j];
          }
        }
        handlersField.SetValue(classListenersList, arrangedHandlers);
      }
    }
  }
}
