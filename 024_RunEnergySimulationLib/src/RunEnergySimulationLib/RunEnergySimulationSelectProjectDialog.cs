/*
 * Lists the given projects for the user to pick one. Select stays disabled until an item is
 * selected, and then closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RunEnergySimulationLib.Serialization;

namespace RunEnergySimulationLib
{
    public partial class RunEnergySimulationSelectProjectDialog : Form
    {
        public RunEnergySimulationSelectProjectDialog(LinkedList<Project> projects)
        {
            InitializeComponent();

            SelectProjectButton.Enabled = false;

            // Clearing removes the placeholder entries the designer loads from resources, so only
            // the passed projects appear.
            ProjectListBox.Items.Clear();
            foreach (Project project in projects)
                ProjectListBox.Items.Add(project);
        }

        private void ProjectListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectProjectButton.Enabled = ProjectListBox.SelectedItem != null;
        }
    }
}
