/*
 * Draws a group box as its caption text alone. OnPaint replaces the base painting, so neither the
 * frame nor Paint event handlers run; Text is drawn in black with the control's Font and
 * StringFormat at the display rectangle's left edge, 15 pixels above its top. InitializeComponent
 * sets StringFormat to GenericDefault and creates the components container that Dispose releases.
 */
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;


namespace System.Windows.Forms {
    public class BorderlessGroupBox : System.Windows.Forms.GroupBox {

        private System.ComponentModel.IContainer components = null;

        public BorderlessGroupBox() : base() {
            InitializeComponent();
        }
        /// <summary>
        /// Adding this control to the container lets the container dispose it along with its other
        /// components.
        /// </summary>
        public BorderlessGroupBox(System.ComponentModel.IContainer container) {
            container.Add(this);
            InitializeComponent();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            int x = this.DisplayRectangle.X;
            int y = this.DisplayRectangle.Y - 15;
            e.Graphics.DrawString(this.Text, this.Font, System.Drawing.Brushes.Black, x, y, StringFormat);
        }

        private System.Drawing.StringFormat _stringFormat;
        public System.Drawing.StringFormat StringFormat { get => _stringFormat; set => _stringFormat = value; }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            StringFormat = System.Drawing.StringFormat.GenericDefault;
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
