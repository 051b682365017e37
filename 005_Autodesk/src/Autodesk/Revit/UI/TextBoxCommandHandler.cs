/*
 * Routes ribbon text box commands: CanExecute allows the command only for an enabled, visible
 * RibbonTextBox, and Execute raises the Enter-pressed event on that box's API wrapper.
 */
using System;

using Autodesk.Windows;

namespace Autodesk.Revit.UI
{
  internal class TextBoxCommandHandler : System.Windows.Input.ICommand
  {
    public virtual bool CanExecute(Object parameter)
    {
      RibbonTextBox textBox = parameter as RibbonTextBox;

      if (null == textBox)
        return false;

      return (textBox.IsEnabled && textBox.IsVisible);
    }

    public virtual void Execute(Object parameter)
    {
      RibbonTextBox textBox = parameter as RibbonTextBox;
      if (null != textBox)
        TextBox.getAPIWrapperOfRibbonTextBox(textBox).raiseEnterPressedEvent();
    }

    public virtual event EventHandler CanExecuteChanged;
  }
}
