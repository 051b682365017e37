namespace RunEnergySimulationLib
{
    partial class RunEnergySimulationSelectProjectDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunEnergySimulationSelectProjectDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SelectProjectButton = new System.Windows.Forms.Button();
            this.CancelSelectProjectButton = new System.Windows.Forms.Button();
            this.ProjectListBox = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.SelectProjectButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CancelSelectProjectButton, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // SelectProjectButton
            // 
            this.SelectProjectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.SelectProjectButton, "SelectProjectButton");
            this.SelectProjectButton.Name = "SelectProjectButton";
            this.SelectProjectButton.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.SelectButtonText;
            this.SelectProjectButton.UseVisualStyleBackColor = true;
            // 
            // CancelSelectProjectButton
            // 
            this.CancelSelectProjectButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancelSelectProjectButton, "CancelSelectProjectButton");
            this.CancelSelectProjectButton.Name = "CancelSelectProjectButton";
            this.CancelSelectProjectButton.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.CancelButtonText;
            this.CancelSelectProjectButton.UseVisualStyleBackColor = true;
            // 
            // ProjectListBox
            // 
            this.ProjectListBox.FormattingEnabled = true;
            this.ProjectListBox.Items.AddRange(new object[] {
            resources.GetString("ProjectListBox.Items"),
            resources.GetString("ProjectListBox.Items1"),
            resources.GetString("ProjectListBox.Items2"),
            resources.GetString("ProjectListBox.Items3"),
            resources.GetString("ProjectListBox.Items4"),
            resources.GetString("ProjectListBox.Items5"),
            resources.GetString("ProjectListBox.Items6"),
            resources.GetString("ProjectListBox.Items7"),
            resources.GetString("ProjectListBox.Items8"),
            resources.GetString("ProjectListBox.Items9"),
            resources.GetString("ProjectListBox.Items10"),
            resources.GetString("ProjectListBox.Items11"),
            resources.GetString("ProjectListBox.Items12")});
            resources.ApplyResources(this.ProjectListBox, "ProjectListBox");
            this.ProjectListBox.Name = "ProjectListBox";
            this.ProjectListBox.SelectedIndexChanged += new System.EventHandler(this.ProjectListBox_SelectedIndexChanged);
            // 
            // RunEnergySimulationSelectProjectDialog
            // 
            this.AcceptButton = this.SelectProjectButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelSelectProjectButton;
            this.Controls.Add(this.ProjectListBox);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunEnergySimulationSelectProjectDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button SelectProjectButton;
        private System.Windows.Forms.Button CancelSelectProjectButton;
        public System.Windows.Forms.ListBox ProjectListBox;
    }
}
