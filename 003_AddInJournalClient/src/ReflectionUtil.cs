using System;
using System.Reflection;

namespace AddInJournalClient
{
  /// <summary>
  /// Calls a method by its name, including non-public ones.
  /// </summary>
  static class ReflectionUtil
  {
    /// <summary>
    /// Invoke the method of the target that fits the arguments.
    /// </summary>
    /// <param name="target">The object whose method is called.</param>
    /// <param name="method">The method name.</param>
    /// <param name="args">The arguments.</param>
    /// <returns>The value the method returns.</returns>
    public static Object Invoke(Object target, String method, params Object[] args)
    {
      return target.GetType().InvokeMember(method,
        BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
        null, target, args);
    }
  }
}
