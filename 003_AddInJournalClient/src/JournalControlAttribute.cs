using System;

namespace AddInJournalClient
{
  /// <summary>
  /// Names the WPF control class on which a journal control installs its event handlers.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public class JournalControlAttribute : Attribute
  {
    public JournalControlAttribute(Type controlType)
    {
      ControlType = controlType;
    }

    /// <summary>
    /// The WPF control class.
    /// </summary>
    public Type ControlType { get; private set; }
  }
}
