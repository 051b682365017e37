// Stand-in for the CAD host's API text box of a ribbon panel, as part 005's command handler calls
// it: the API wrapper of a ribbon text box (made on first request, then the same one) raises
// EnterPressed for its add-in. Linked into part 005.
using System;
using System.Collections.Generic;
using Autodesk.Windows;

namespace Autodesk.Revit.UI
{
  public partial class TextBox
  {
    private static readonly Dictionary<RibbonTextBox, TextBox> s_wrappers = new Dictionary<RibbonTextBox, TextBox>();

    public event EventHandler EnterPressed;

    internal static TextBox getAPIWrapperOfRibbonTextBox(RibbonTextBox textBox)
    {
      TextBox wrapper;
      if (!s_wrappers.TryGetValue(textBox, out wrapper))
        s_wrappers[textBox] = wrapper = new TextBox();
      return wrapper;
    }

    internal void raiseEnterPressedEvent()
    {
      EnterPressed?.Invoke(this, EventArgs.Empty);
    }
  }
}
