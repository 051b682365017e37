/*
 * A PictureBox that implements IButtonControl so it can stand in as a button: PerformClick raises
 * Click, NotifyDefault does nothing, and DialogResult is only stored.
 */
using System;
using System.Windows.Forms;

namespace System.Windows.Forms {
    public class CustomImageButton : PictureBox, IButtonControl {
        public CustomImageButton()
            : base() {
        }

        private DialogResult _dialogResult;
        public DialogResult DialogResult { get => _dialogResult; set => _dialogResult = value; }
        public void NotifyDefault(bool value) {
        }
        public void PerformClick() {
            base.OnClick(EventArgs.Empty);
        }
    }
}
