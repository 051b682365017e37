using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AddInJournalClient
{
  [JournalControl(typeof(Label))]
  class WPFJournalLabel : WPFJournalControl
  {
    /// <summary>
    /// A label takes no user action: it is journaled only as a control that can be found by its path.
    /// </summary>
    public override void AddEventHandlers()
    {
    }
  }
}
