/*
 * Lets the user pick one loss table from a tree grouped by function, geometry and category, with a
 * preview image of the table currently chosen. The tree is built from the keys of
 * AshraeImageReader.StringImageDictionary, which are sorted with the AshraeHelper classifiers.
 * Each node gets an int Tag: 0 for group and placeholder nodes, 1 for tables not in the valid list
 * and 2 for valid tables. The TableName property is the shared state: buildTree uses it to find
 * the node to preselect, and every selection change rewrites it and then refreshes the image and
 * the control states. The View all check box rebuilds the tree so that tables outside the valid
 * list are also shown, in gray.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FittingAndAccessoryCalculationUIServers.Duct;

namespace FittingAndAccessoryCalculationUIServers.Dialogs
{
  public class SpecificAshraeTableSettingsDlg : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private string m_sTableName = "";
    private System.Windows.Forms.PictureBox pbImage;
    private System.Windows.Forms.Label labelASHRAETable;
    private System.Windows.Forms.TreeView tvTables;
    private System.Windows.Forms.GroupBox gbLine;
    private System.Windows.Forms.CheckBox cbViewAll;
    private System.Windows.Forms.Label lbWarning;
    private System.Windows.Forms.Label tbNotApplicableWarning;
    private System.Windows.Forms.Label tbNoTabeWarning;
    private System.Windows.Forms.Panel panel1;
    /// <summary>
    /// Names of the tables that apply here; they get Tag 2 and black text, and when the list is
    /// empty the tree collapses to a single placeholder unless View all is checked.
    /// </summary>
    List<string> m_validTables;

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

    /// <summary>
    /// TableName has to be set before buildTree runs, because newTreeNode compares each new node's
    /// text against it to find the node to select.
    /// </summary>
    public SpecificAshraeTableSettingsDlg(string tablename, List<string> validTables)
    {
      InitializeComponent();
      TableName = tablename;
      m_validTables = validTables;

      buildTree(false);
      refreshImage();
      setControlAppearance();
    }

    /// <summary>
    /// Creates the node and, when its text equals TableName, hands it back through currNode. Group
    /// nodes go through this too, and each later match overwrites the earlier one, so the last node
    /// created with that text is the one selected.
    /// </summary>
    private TreeNode newTreeNode(string nodeText, ref TreeNode currNode)
    {
      TreeNode treeNode = new TreeNode(nodeText);
      if (nodeText == TableName)
      {
        currNode = treeNode;
      }
      return treeNode;
    }

    private void buildTree(bool viewAll)
    {
      tvTables.Nodes.Clear();

      // With no valid tables in the filtered view, the tree shows only a "None" node with Tag 0
      // and nothing is selected, so setControlAppearance hides the preview and disables OK.
      if (!viewAll && m_validTables.Count == 0)
      {
        TreeNode nullNode = new TreeNode(Properties.Resources.None);
        nullNode.Tag = 0;
        tvTables.Nodes.Add(nullNode);
        tvTables.SelectedNode = null;
        return;
      }

      TreeNode selectedNode = null;

      Dictionary<AshraeHelper.EnumFunction, List<string>> funcDic = new Dictionary<AshraeHelper.EnumFunction, List<string>>();
      Dictionary<AshraeHelper.EnumGeometry, List<string>> geomDic = new Dictionary<AshraeHelper.EnumGeometry, List<string>>();
      Dictionary<AshraeHelper.EnumCategory, List<string>> cateDic = new Dictionary<AshraeHelper.EnumCategory, List<string>>();

      // Each key is added to one list per classifier. A key that maps to None for any classifier
      // is missing from that dictionary, so no intersection can contain it and it never reaches
      // the tree.
      foreach (string str in AshraeImageReader.StringImageDictionary.Keys)
      {
        AshraeHelper.EnumFunction curFunction = AshraeHelper.getFunction(str);
        if (curFunction != AshraeHelper.EnumFunction.None)
        {
          if (!funcDic.ContainsKey(curFunction))
          {
            funcDic[curFunction] = new List<string>();
          }
          funcDic[curFunction].Add(str);
        }

        AshraeHelper.EnumGeometry curGeometry = AshraeHelper.getGeometry(str);
        if (curGeometry != AshraeHelper.EnumGeometry.None)
        {
          if (!geomDic.ContainsKey(curGeometry))
          {
            geomDic[curGeometry] = new List<string>();
          }
          geomDic[curGeometry].Add(str);
        }

        AshraeHelper.EnumCategory curCategory = AshraeHelper.getCategory(str);
        if (curCategory != AshraeHelper.EnumCategory.None)
        {
          if (!cateDic.ContainsKey(curCategory))
          {
            cateDic[curCategory] = new List<string>();
          }
          cateDic[curCategory].Add(str);
        }
      }

      // Every function, geometry and category combination gets a candidate node. A group node is
      // attached to its parent only if something was added beneath it, so empty branches are
      // dropped.
      foreach (AshraeHelper.EnumFunction func in funcDic.Keys)
      {
        TreeNode funcNode = newTreeNode(Properties.Resources.ResourceManager.GetString("Func" + func.ToString()), ref selectedNode);
        funcNode.Tag = 0;
        bool funcFound = false;
        bool funcViewAllFound = false;

        foreach (AshraeHelper.EnumGeometry geom in geomDic.Keys)
        {
          TreeNode geomNode = newTreeNode(Properties.Resources.ResourceManager.GetString("Geom" + geom.ToString()), ref selectedNode);
          geomNode.Tag = 0;
          bool geomFound = false;
          bool geomViewAllFound = false;

          foreach (AshraeHelper.EnumCategory cate in cateDic.Keys)
          {
            TreeNode cateNode = newTreeNode(Properties.Resources.ResourceManager.GetString("Cate" + cate.ToString()), ref selectedNode);
            cateNode.Tag = 0;
            bool sameCateFound = false;
            bool sameCateViewAllFound = false;

            // A table lands in a category only if all three classifiers agree. For example,
            // "SR4-1" is Supply (first letter S), Rectangular (second letter R) and category 4,
            // which is Transitions.
            List<string> sameCate = funcDic[func].Intersect(geomDic[geom]).ToList().Intersect(cateDic[cate]).ToList();
            if (sameCate.Count > 0)
            {
              foreach (string tableName in sameCate)
              {
                TreeNode matchedNode = null;
                TreeNode tableNode = newTreeNode(tableName, ref matchedNode);

                // Tag 2 marks a valid table and Tag 1 a table that does not apply;
                // setControlAppearance reads these values to decide whether OK is enabled.
                bool isTableValid = m_validTables.Contains(tableName);
                if (isTableValid)
                {
                  sameCateViewAllFound = true;
                  tableNode.Tag = 2;
                  tableNode.ForeColor = Color.Black;
                }
                else
                {
                  tableNode.Tag = 1;
                  tableNode.ForeColor = Color.Gray;
                }

                // Tables that do not apply are added only in View all mode, where they appear
                // gray.
                if (viewAll || isTableValid)
                {
                  sameCateFound = true;
                  cateNode.Nodes.Add(tableNode);
                  if (matchedNode != null)
                  {
                    selectedNode = matchedNode;
                  }
                }
              }
            }

            // A group node is black when at least one valid table lies under it and gray
            // otherwise. The found flags carry this result up from category to geometry to
            // function.
            if (sameCateFound)
            {
              if (sameCateViewAllFound)
              {
                cateNode.ForeColor = Color.Black;
                geomViewAllFound = true;
              }
              else
              {
                cateNode.ForeColor = Color.Gray;
              }
              geomNode.Nodes.Add(cateNode);
              geomFound = true;
            }
          }

          if (geomFound)
          {
            if (geomViewAllFound)
            {
              geomNode.ForeColor = Color.Black;
              funcViewAllFound = true;
            }
            else
            {
              geomNode.ForeColor = Color.Gray;
            }

            funcNode.Nodes.Add(geomNode);
            funcFound = true;
          }
        }

        if (funcFound)
        {
          if (funcViewAllFound)
          {
            funcNode.ForeColor = Color.Black;
          }
          else
          {
            funcNode.ForeColor = Color.Gray;
          }
          tvTables.Nodes.Add(funcNode);
        }
      }

      // The filtered tree is expanded completely, while the full tree starts collapsed.
      if (!viewAll)
      {
        tvTables.ExpandAll();
      }
      else
      {
        tvTables.CollapseAll();
      }

      // The tree selection is set only when some node's text matched TableName; otherwise nothing
      // is selected.
      if (selectedNode != null)
      {
        tvTables.SelectedNode = selectedNode;
      }
      tvTables.Focus();
    }

    private void refreshImage()
    {
      // Also called from the SizeChanged handler, so the preview is rescaled whenever the picture
      // box is resized.
      pbImage.Image = ImageHelper.ScaleImage(TableName, pbImage);
    }

    /// <summary>
    /// Closes with OK only when TableName is a key of the image dictionary. Otherwise the dialog
    /// simply stays open.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      if (!AshraeImageReader.StringImageDictionary.ContainsKey(TableName))
      {
        return;
      }

      this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void pbImage_SizeChanged(object sender, EventArgs e)
    {
      refreshImage();
    }

    private void tvTables_AfterSelect(object sender, TreeViewEventArgs e)
    {
      if (tvTables.SelectedNode != null)
      {
        // A group node's label also becomes TableName; its Tag of 0 then keeps OK disabled and the
        // warnings hidden.
        TableName = tvTables.SelectedNode.Text;
        refreshImage();
        setControlAppearance();
      }
    }

    /// <summary>
    /// Works out every visible state from the selected node's Tag and the valid list. For example,
    /// Tag 1 shows the "not applicable" warning and disables OK, while Tag 2 hides it and enables
    /// OK.
    /// </summary>
    private void setControlAppearance()
    {
      bool showNoTable = false;
      bool showNotApplicable = false;
      bool showPreview = true;
      bool enableOK = false;

      if (tvTables.SelectedNode != null)
      {
        // The cast works because buildTree gives every node an int Tag.
        int isValid = (int)tvTables.SelectedNode.Tag;
        showNotApplicable = isValid == 1;
        enableOK = isValid == 2;
      }

      // With no valid tables and View all unchecked, the preview, its label and its frame are
      // hidden and the "no table" warning is shown.
      if (m_validTables.Count == 0 && !cbViewAll.Checked)
      {
        showPreview = false;
        showNoTable = true;
      }

      tbNoTabeWarning.Visible = showNoTable;
      tbNotApplicableWarning.Visible = showNotApplicable;
      pbImage.Visible = gbLine.Visible = labelASHRAETable.Visible = panel1.Visible = showPreview;
      buttonOK.Enabled = enableOK;
    }

    private void cbViewAll_CheckedChanged(object sender, EventArgs e)
    {
      // TableName is kept across the rebuild, so the previous choice is selected again if its node
      // still exists.
      buildTree(cbViewAll.Checked);
      setControlAppearance();
    }

    private void SpecificAshraeTableSettingsDlg_Load(object sender, EventArgs e)
    {
      // In the empty filtered view OK stays disabled, so focus goes to Cancel.
      if (!cbViewAll.Checked && m_validTables.Count == 0)
      {
        buttonCancel.Focus();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecificAshraeTableSettingsDlg));
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.pbImage = new System.Windows.Forms.PictureBox();
      this.labelASHRAETable = new System.Windows.Forms.Label();
      this.tvTables = new System.Windows.Forms.TreeView();
      this.gbLine = new System.Windows.Forms.GroupBox();
      this.cbViewAll = new System.Windows.Forms.CheckBox();
      this.lbWarning = new System.Windows.Forms.Label();
      this.tbNotApplicableWarning = new System.Windows.Forms.Label();
      this.tbNoTabeWarning = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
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
      // pbImage
      // 
      resources.ApplyResources(this.pbImage, "pbImage");
      this.pbImage.BackColor = System.Drawing.Color.White;
      this.pbImage.Name = "pbImage";
      this.pbImage.TabStop = false;
      this.pbImage.SizeChanged += new System.EventHandler(this.pbImage_SizeChanged);
      // 
      // labelASHRAETable
      // 
      resources.ApplyResources(this.labelASHRAETable, "labelASHRAETable");
      this.labelASHRAETable.Name = "labelASHRAETable";
      // 
      // tvTables
      // 
      resources.ApplyResources(this.tvTables, "tvTables");
      this.tvTables.ForeColor = System.Drawing.SystemColors.GrayText;
      this.tvTables.Name = "tvTables";
      this.tvTables.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTables_AfterSelect);
      // 
      // gbLine
      // 
      resources.ApplyResources(this.gbLine, "gbLine");
      this.gbLine.BackColor = System.Drawing.SystemColors.GrayText;
      this.gbLine.Name = "gbLine";
      this.gbLine.TabStop = false;
      // 
      // cbViewAll
      // 
      resources.ApplyResources(this.cbViewAll, "cbViewAll");
      this.cbViewAll.Name = "cbViewAll";
      this.cbViewAll.UseVisualStyleBackColor = true;
      this.cbViewAll.CheckedChanged += new System.EventHandler(this.cbViewAll_CheckedChanged);
      // 
      // lbWarning
      // 
      resources.ApplyResources(this.lbWarning, "lbWarning");
      this.lbWarning.Name = "lbWarning";
      // 
      // tbNotApplicableWarning
      // 
      resources.ApplyResources(this.tbNotApplicableWarning, "tbNotApplicableWarning");
      this.tbNotApplicableWarning.BackColor = System.Drawing.Color.White;
      this.tbNotApplicableWarning.Name = "tbNotApplicableWarning";
      // 
      // tbNoTabeWarning
      // 
      resources.ApplyResources(this.tbNoTabeWarning, "tbNoTabeWarning");
      this.tbNoTabeWarning.Name = "tbNoTabeWarning";
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.BackColor = System.Drawing.Color.White;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Name = "panel1";
      // 
      // SpecificAshraeTableSettingsDlg
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.tbNoTabeWarning);
      this.Controls.Add(this.tbNotApplicableWarning);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.cbViewAll);
      this.Controls.Add(this.gbLine);
      this.Controls.Add(this.tvTables);
      this.Controls.Add(this.labelASHRAETable);
      this.Controls.Add(this.pbImage);
      this.Controls.Add(this.lbWarning);
      this.Controls.Add(this.panel1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SpecificAshraeTableSettingsDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.SpecificAshraeTableSettingsDlg_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }

}
