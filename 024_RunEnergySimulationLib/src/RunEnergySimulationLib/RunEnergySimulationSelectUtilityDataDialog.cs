/*
 * Lists the given bills so the user can pick one utility configuration. Select stays disabled
 * until an item is selected, and then closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RunEnergySimulationLib.Serialization;

namespace RunEnergySimulationLib {
    public partial class RunEnergySimulationSelectUtilityDataDialog : Form {
        public RunEnergySimulationSelectUtilityDataDialog(LinkedList<Bill> bills) {
            InitializeComponent();

            SelectUtilityDataButton.Enabled = false;

            UtilityDataListBox.Items.Clear();
            foreach (Bill bill in bills)
                UtilityDataListBox.Items.Add(bill);
        }

        /// <summary>
        /// The designer attaches this handler to UtilityDataListBox, so each selection change
        /// re-evaluates whether Select is enabled.
        /// </summary>
        private void ProjectListBox_SelectedIndexChanged(object sender, EventArgs e) {
            SelectUtilityDataButton.Enabled = UtilityDataListBox.SelectedItem != null;
        }
    }
}
