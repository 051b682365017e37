/*
 * Lets the user pick or type a loss coefficient in an editable combo box. The first supplied item
 * is preselected and stored in Coefficient straight away, so Coefficient holds that item even when
 * the dialog is cancelled. With an empty array Coefficient stays an empty string. OK accepts the
 * text only when CalculationUtility.IsNumeric approves it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using FittingAndAccessoryCalculationUIServers.Properties;
namespace FittingAndAccessoryCalculationUIServers
{
  public class SpecificCoefficientSettingsDlg : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private string coefficient = string.Empty;
    private System.Windows.Forms.Label labelCoefficient;
    private System.Windows.Forms.ComboBox cmbCoefficient;

    public string Coefficient
    {
      get 
      { 
        return coefficient; 
      }
      set 
      { 
        coefficient = value; 
      }
    }

    public SpecificCoefficientSettingsDlg(string[] cmbItems, ConnectorDomainType domain, Guid dbServerId)
    {
      InitializeComponent();
      if (cmbItems.Length > 0)
      {
        cmbCoefficient.Items.AddRange(cmbItems);
        cmbCoefficient.SelectedIndex = 0;

        // Coefficient is kept as text; it is never converted to a number here.
        Coefficient = cmbItems[0];
      }
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      string strCoefficient = cmbCoefficient.Text;
      // On invalid input the dialog stays open, a warning is posted and focus returns to the combo
      // box so the user can correct the value.
      if (CalculationUtility.IsNumeric(strCoefficient))
      {
        Coefficient = strCoefficient;
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
      }
      else
      {
        CalculationUtility.PostWarning(Resources.AppName, Resources.InvalidInputMsg, null);

        if (cmbCoefficient.CanFocus)
          cmbCoefficient.Focus();
      }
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecificCoefficientSettingsDlg));
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.labelCoefficient = new System.Windows.Forms.Label();
      this.cmbCoefficient = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // labelCoefficient
      // 
      resources.ApplyResources(this.labelCoefficient, "labelCoefficient");
      this.labelCoefficient.Name = "labelCoefficient";
      // 
      // cmbCoefficient
      // 
      resources.ApplyResources(this.cmbCoefficient, "cmbCoefficient");
      this.cmbCoefficient.FormattingEnabled = true;
      this.cmbCoefficient.Name = "cmbCoefficient";
      // 
      // SpecificCoefficientSettingsDlg
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.cmbCoefficient);
      this.Controls.Add(this.labelCoefficient);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SpecificCoefficientSettingsDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }

}
