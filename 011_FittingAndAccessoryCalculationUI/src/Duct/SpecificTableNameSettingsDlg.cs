/*
 * Lets the user pick a table name from a fixed drop-down list and shows a description of the
 * calculation server for the given domain. The label text depends on whether the domain is HVAC or
 * piping; for any other domain the label keeps its designer text. The passed table name is
 * preselected when it is in the list, and OK copies the combo text into TableName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace FittingAndAccessoryCalculationUIServers.Duct
{
  public class SpecificTableNameSettingsDlg : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Label labelASHRAETable;
    private System.Windows.Forms.ComboBox comboBoxASHRAETable;
    private string m_sTableName = "";
    private System.Windows.Forms.RichTextBox rtbServerDes;

    public string TableName
    {
      get
      {
        return m_sTableName;
      }

      set
      {
        m_sTableName = value;
      }
    }

    public SpecificTableNameSettingsDlg(string tablename, List<string> validTables, Autodesk.Revit.DB.ConnectorDomainType domain, Guid dbServerId)
    {
      InitializeComponent();
      if (domain.Equals(Autodesk.Revit.DB.ConnectorDomainType.Hvac))
      {
        labelASHRAETable.Text = Properties.Resources.ASHRAETableLabel;
      }
      else if (domain.Equals(Autodesk.Revit.DB.ConnectorDomainType.Piping))
      {
        labelASHRAETable.Text = Properties.Resources.KFactorTableLabel;
      }

      TableName = tablename;

      if (validTables.Count > 0)
      {
        foreach (string tableName in validTables)
        {
          comboBoxASHRAETable.Items.Add(tableName);
        }

        // If the passed name is not in the list, nothing is selected. TableName keeps the passed
        // value until OK, which then overwrites it with the combo text, an empty string in that
        // case.
        int index = comboBoxASHRAETable.Items.IndexOf(tablename);
        if (index >= 0)
        {
          comboBoxASHRAETable.SelectedIndex = index;
        }
      }

      // The description text comes from CalculationUtility for the given domain and server id.
      rtbServerDes.Text = CalculationUtility.GetDBServerDescription(domain, dbServerId);
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      TableName = comboBoxASHRAETable.Text;
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecificTableNameSettingsDlg));
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.labelASHRAETable = new System.Windows.Forms.Label();
      this.comboBoxASHRAETable = new System.Windows.Forms.ComboBox();
      this.rtbServerDes = new System.Windows.Forms.RichTextBox();
      this.SuspendLayout();
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // labelASHRAETable
      // 
      resources.ApplyResources(this.labelASHRAETable, "labelASHRAETable");
      this.labelASHRAETable.Name = "labelASHRAETable";
      // 
      // comboBoxASHRAETable
      // 
      resources.ApplyResources(this.comboBoxASHRAETable, "comboBoxASHRAETable");
      this.comboBoxASHRAETable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxASHRAETable.FormattingEnabled = true;
      this.comboBoxASHRAETable.Name = "comboBoxASHRAETable";
      // 
      // rtbServerDes
      // 
      resources.ApplyResources(this.rtbServerDes, "rtbServerDes");
      this.rtbServerDes.BackColor = System.Drawing.SystemColors.Control;
      this.rtbServerDes.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rtbServerDes.Name = "rtbServerDes";
      this.rtbServerDes.ReadOnly = true;
      this.rtbServerDes.TabStop = false;
      // 
      // SpecificTableNameSettingsDlg
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.rtbServerDes);
      this.Controls.Add(this.comboBoxASHRAETable);
      this.Controls.Add(this.labelASHRAETable);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SpecificTableNameSettingsDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
