namespace RunEnergySimulationLib {
    partial class RunEnergySimulationSelectUtilityDataDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Machine generated code.")]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunEnergySimulationSelectUtilityDataDialog));
            this.UtilityDataListBox = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SelectUtilityDataButton = new System.Windows.Forms.Button();
            this.CancelSelectUtilityDataButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // UtilityDataListBox
            // 
            this.UtilityDataListBox.FormattingEnabled = true;
            resources.ApplyResources(this.UtilityDataListBox, "UtilityDataListBox");
            this.UtilityDataListBox.Name = "UtilityDataListBox";
            this.UtilityDataListBox.SelectedIndexChanged += new System.EventHandler(this.ProjectListBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.SelectUtilityDataButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CancelSelectUtilityDataButton, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // SelectUtilityDataButton
            // 
            this.SelectUtilityDataButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.SelectUtilityDataButton, "SelectUtilityDataButton");
            this.SelectUtilityDataButton.Name = "SelectUtilityDataButton";
            this.SelectUtilityDataButton.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.SelectButtonText;
            this.SelectUtilityDataButton.UseVisualStyleBackColor = true;
            // 
            // CancelSelectUtilityDataButton
            // 
            this.CancelSelectUtilityDataButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancelSelectUtilityDataButton, "CancelSelectUtilityDataButton");
            this.CancelSelectUtilityDataButton.Name = "CancelSelectUtilityDataButton";
            this.CancelSelectUtilityDataButton.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.CancelButtonText;
            this.CancelSelectUtilityDataButton.UseVisualStyleBackColor = true;
            // 
            // RunEnergySimulationSelectUtilityDataDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.UtilityDataListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RunEnergySimulationSelectUtilityDataDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button SelectUtilityDataButton;
        private System.Windows.Forms.Button CancelSelectUtilityDataButton;
        public System.Windows.Forms.ListBox UtilityDataListBox;
    }
}
