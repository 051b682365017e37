/*
 * Lets the user enter a fixed pressure loss as text and converts it to a number with Revit's unit
 * formatting. The supplied Units and UnitType decide how the text is read, so the caller must pass
 * the ones that match the items it supplies. The first item is preselected, but PressureLoss stays
 * 0 until OK parses the text successfully.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using FittingAndAccessoryCalculationUIServers.Properties;

namespace FittingAndAccessoryCalculationUIServers
{
  public class SpecificLossSettingsDlg : System.Windows.Forms.Form
  {
    /// <summary>
    /// Written directly by UnitFormatUtils.TryParse through its out argument in buttonOK_Click.
    /// </summary>
    private double pressureLoss;
    private Units units;
    private UnitType unitType;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label labelPressureLoss;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.ComboBox cmbPressureLoss;

    public double PressureLoss
    {
      get 
      { 
        return pressureLoss;
      }
      set 
      { 
        pressureLoss = value;
      }
    }

    public Units Units
    {
      get
      {
        return units;
      }
      set
      {
        units = value;
      }
    }

    public UnitType UnitType
    {
      get
      {
        return unitType;
      }
      set
      {
        unitType = value;
      }
    }

    public SpecificLossSettingsDlg(string[] cmbItems, Units units, UnitType unitType, ConnectorDomainType domain, Guid dbServerId)
    {
      InitializeComponent();

      Units = units;
      UnitType = unitType;

      if (cmbItems.Length > 0)
      {
        cmbPressureLoss.Items.AddRange(cmbItems);
        cmbPressureLoss.SelectedIndex = 0;
      }
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // Because the field is the out argument, every click overwrites pressureLoss, whether or not
      // the parse succeeds. The dialog closes with OK only on success.
      bool valid = UnitFormatUtils.TryParse(Units, UnitType, cmbPressureLoss.Text, out pressureLoss);
      if (valid)
      {
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
      }
      else
      {
        // On a parse failure a warning is posted and focus returns to the combo box, leaving the
        // dialog open.
        CalculationUtility.PostWarning(Resources.AppName, Resources.InvalidInputMsg, null);

        if (cmbPressureLoss.CanFocus)
          cmbPressureLoss.Focus();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecificLossSettingsDlg));
      this.labelPressureLoss = new System.Windows.Forms.Label();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.cmbPressureLoss = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // labelPressureLoss
      // 
      resources.ApplyResources(this.labelPressureLoss, "labelPressureLoss");
      this.labelPressureLoss.Name = "labelPressureLoss";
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
      // cmbPressureLoss
      // 
      resources.ApplyResources(this.cmbPressureLoss, "cmbPressureLoss");
      this.cmbPressureLoss.FormattingEnabled = true;
      this.cmbPressureLoss.Name = "cmbPressureLoss";
      // 
      // SpecificLossSettingsDlg
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.cmbPressureLoss);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.labelPressureLoss);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SpecificLossSettingsDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }

}
