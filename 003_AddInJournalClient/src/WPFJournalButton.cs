using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AddInJournalClient
{
  [JournalControl(typeof(Button))]
  class WPFJournalButton : WPFJournalControl
  {
    public override void AddEventHandlers()
    {
      AddEventHandler(ButtonBase.ClickEvent, "OnClick");
    }

    /// <summary>
    /// Invokes when the button is clicked.
    /// </summary>
    public void OnClick(Object sender, RoutedEventArgs e)
    {
      try
      {
        if (IsControlFocused(true))
        {
          Record("Click");
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play back the click, which raises Click and runs the command of the button.
    /// </summary>
    public void Click()
    {
      ReflectionUtil.Invoke(Get<Button>(), "OnClick");
    }
  }
}
