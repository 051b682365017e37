/*
 * Dialog that collects a run name and either a new project name or an existing server project with
 * a utility bill, then exposes the choices through read-only properties. On Shown, one background
 * worker fetches the dialog document and pages in any missing projects and bills.
 * UpdateProjectFormElementsAndCollections then builds the display lists and combo boxes on the UI
 * thread. A second worker fetches the selected project's run titles so the run name can be made
 * unique. Name validation runs on most events, with SuppressValidation raised around programmatic
 * edits. LoadValuesForSubmit copies the final state into the properties and back into Document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
namespace RunEnergySimulationLib
{
	public class RunEnergySimulationDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Cap on real entries in the project and bill combo boxes. When a list holds more, one
		/// extra select-existing entry is appended at index 10, and choosing it opens a dialog with
		/// the full list.
		/// </summary>
		private const int MAX_ITEMS_IN_COMBOBOX = 10;

		private System.ComponentModel.IContainer components = null;


		#region Designer

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button ContinueRunEnergySimulationButton;
		private System.Windows.Forms.Button CancelRunEnergySimulationButton;
		private System.Windows.Forms.TabPage GeneralTabPage;
		private System.Windows.Forms.TabPage OptionsTabPage;
		private System.Windows.Forms.GroupBox ProjectSettingsGroupBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TextBox ProjectLocationTextBox;
		private System.Windows.Forms.TextBox ProjectBuildingTypeTextBox;
		private System.Windows.Forms.TextBox ProjectScheduleTextBox;
		private System.Windows.Forms.Label ProjectBuildingTypeTextBoxLabel;
		private System.Windows.Forms.Label ProjectScheduleTextBoxLabel;
		private System.Windows.Forms.Label ProjectLocationTextBoxLabel;
		private System.Windows.Forms.GroupBox UtilityDataWeatherPeriodGroupBox;
		private System.Windows.Forms.ComboBox UtilityDataWeatherPeriodComboBox;
		private System.Windows.Forms.GroupBox GbsProjectGroupBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.RadioButton NewProjectRadioButton;
		private System.Windows.Forms.CustomTabControl tabControl1;
		private System.Windows.Forms.ComboBox ProjectNameComboBox;
		private System.Windows.Forms.CheckBox UpdateRevitModelCheckBox;
		public System.Windows.Forms.TextBox RunNameTextBox;
		private System.Windows.Forms.ToolTip InvalidCharsInNameToolTip;
		private System.Windows.Forms.RadioButton ExistingProjectRadioButton;
		private System.Windows.Forms.CustomImageButton ReloadExistingProjectsButton;
		private System.ComponentModel.BackgroundWorker CeaApiGetProjectListBackgroundWorker;
		private System.Windows.Forms.ToolTip ReloadExistingProjectsToolTip;
		private System.Windows.Forms.CustomImageButton WarningImageButton;
		private System.Windows.Forms.ToolTip WarningToolTip;
		private System.Windows.Forms.BorderlessGroupBox RunNameGroupBox;
		private System.Windows.Forms.BorderlessGroupBox ProjectNameGroupBox;
		private System.ComponentModel.BackgroundWorker CeaApiListRunsBackgroundWorker;
		private System.Windows.Forms.ToolTip ExistingNameToolTip;
		private System.Windows.Forms.ToolTip WronglyIndexedNameToolTip;
		#endregion Designer

		/// <summary>
		/// Dialog document shared by the UI thread and CeaApiGetProjectListBackgroundWorker. It
		/// stays null until the first fetch completes, unless SuppressServerSync is set, in which
		/// case Shown replaces it with an empty instance. Its public setter lets a caller hand in a
		/// document, and Shown then skips the fetch unless RefreshExistingProjects is set.
		/// </summary>
		public Serialization.RunEnergySimulationDialogXml Document { get; set; }
		public string ServerUrl { get; private set; }
		public string AccessKey { get; private set; }
		public bool UseExistingProject { get; private set; }
		public bool CreateNewProject { get; private set; }
		public bool UpdateRevitModel { get; private set; }
		public string ProjectName { get; private set; }
		/// <summary>
		/// After LoadValuesForSubmit, -1 means a new project is to be created; otherwise it holds
		/// the Id of the selected existing project.
		/// </summary>
		public int ProjectId { get; private set; }
		public int ProjectWeatherId { get; private set; }
		public int ProjectWeatherYear { get; private set; }
		public string ProjectCity { get; private set; }
		public string ProjectState { get; private set; }
		public double ProjectLatitude { get; private set; }
		public double ProjectLongitude { get; private set; }
		/// <summary>
		/// Assigned only when an existing project is used, from the selected entry of that
		/// project's DisplayedBillList.
		/// </summary>
		public Guid? ProjectUtilityDataId { get; private set; }
		public int ProjectBuildingTypeId { get; private set; }
		public int ProjectScheduleId { get; private set; }
		/// <summary>
		/// Both localized names are filled only in existing-project mode by LoadValuesForSubmit.
		/// </summary>
		public string PojectBuildingTypeLocalizedName { get; private set; }
		public string PojectScheduleLocalizedName { get; private set; }
		public string RunName { get; private set; }

		/// <summary>
		/// Raised while the code itself changes name texts or rebuilds lists, so
		/// RunNameTextBox_Validating returns early instead of reacting to intermediate values. Each
		/// place that sets it to true sets it back to false afterwards.
		/// </summary>
		private bool SuppressValidation = false;
		/// <summary>
		/// One instance shared by both borderless group box captions, so switching HotkeyPrefix in
		/// tabControl1_KeyDown changes both captions at once.
		/// </summary>
		private StringFormat LabelTextStringFormat = new StringFormat(StringFormat.GenericDefault);

		/// <summary>
		/// Seeds the new-project attributes from the caller. IsExistingProject compares server
		/// projects against these values, so a server project with the same name base, building
		/// type, schedule, coordinates, weather station and year is taken as the same project. All
		/// server calls are deferred to the Shown event.
		/// </summary>
		public RunEnergySimulationDialog(string serverUrl, string accessKey, string runName, string projectName, int weatherId, int weatherYear, int buildingTypeId, int scheduleId, double latitude, double longitude)
		{
			ProjectWeatherId = weatherId;
			ProjectWeatherYear = weatherYear;
			ProjectBuildingTypeId = buildingTypeId;
			ProjectScheduleId = scheduleId;
			ProjectLatitude = latitude;
			ProjectLongitude = longitude;

			// SuppressServerSync can still be changed by the caller through its public setter
			// after construction and before the dialog is shown.
			SuppressReloadToolTip = false;
			SuppressServerSync = false;
			SuppressValidation = false;
			/** NOTE: RunEnergySimulationDialog_Shown(sender, e) will be executed after this constructor */

			ServerUrl = serverUrl;
			AccessKey = accessKey;

			// The controls exist only after this call, so every control access below must come
			// after it.
			InitializeComponent();
			// Hide keeps ampersand hotkeys from being underlined until Alt is pressed. Both group
			// boxes now share this StringFormat in place of the two the designer created.
			LabelTextStringFormat.HotkeyPrefix = HotkeyPrefix.Hide;
			RunNameGroupBox.StringFormat = LabelTextStringFormat;
			ProjectNameGroupBox.StringFormat = LabelTextStringFormat;

			RunNameGroupBox.Text = RunEnergySimulationResource.RunNameGroupBoxLabel;
			ProjectNameGroupBox.Text = RunEnergySimulationResource.ProjectNameLabelText;
			UtilityDataWeatherPeriodGroupBox.Text = RunEnergySimulationResource.UtilityDataWeatherPeriodGroupBoxTitle;

			// Glyph set of the run name font. RemoveAbsent uses it to strip characters the font
			// cannot draw, and ContainsInvalidChar_ForName treats any such character as invalid.
			SetOfAvailableGlyphs = new FontLibrary.FontGlyphSet(RunNameTextBox.Font);
			SetOfAvailableGlyphs.IsFastContains = true;

			#region GIS View removed ...
			// The second tab, holding project settings and utility data, starts disabled and is
			// enabled again only in existing-project mode.
			tabControl1.TabPages[1].Enabled = false;
			#endregion GIS View removed ...

			// The chained assignment makes the property and the text box start equal, so
			// LoadValuesForSubmit can tell whether the user changed the name.
			RunNameTextBox.Text = RunName = runName;
			ProjectName = projectName;
			UseExistingProject = false;
			#region UI .Text dependent settings ...

			ContinueRunEnergySimulationButton.Enabled = true;

			// NOTE: RVT publisher control for Update Revit Model checkbox
			UpdateRevitModelCheckBox.Enabled = false;
			UpdateRevitModelCheckBox.Visible = false;

			// The designer gives the warning icon an image, so it is cleared here. It comes back
			// only when OnWarningEvent is raised after a failed call or parse.
			HideWarning();
			// Both events are raised through Invoke, so their handlers run on the UI thread even
			// when the raise comes from a background worker.
			OnWarningEvent += new EventHandler<EventArgs>(RunEnergySimulationDialog_OnWarningEvent);
			OnEnforceUniqueRunNameEvent += new EventHandler<EventArgs>(RunEnergySimulationDialog_OnEnforceUniqueRunNameEvent);
			#endregion UI .Text dependent settings ...
		}

		/// <summary>
		/// Fires on both check and uncheck of the new-project button, but only the switch to a new
		/// project does any work. It reduces the run name to CeaNamingConvention.BaseName and turns
		/// the combo into a free-text box. It then proposes a project name derived from ProjectName
		/// against ExistingProjectNames and revalidates.
		/// </summary>
		private void NewProjectRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// The document follows the existing-project button, not this one, so both
			// CheckedChanged handlers write the same value whichever of them fires first.
			Document.UseExistingProject = ExistingProjectRadioButton.Checked;
			if( Document.UseExistingProject == false )
			{
				SuppressValidation = true;
				#region GIS View removed ...
				tabControl1.TabPages[1].Enabled = false;
				#endregion GIS View removed ...
				RunNameTextBox.Text = CeaNamingConvention.BaseName(RunNameTextBox.Text);

				// Clearing the project entries before switching to Simple style leaves the combo
				// holding only the proposed name.
				ProjectNameComboBox.Items.Clear();
				ProjectNameComboBox.DropDownStyle = ComboBoxStyle.Simple;
				ProjectNameComboBox.Text = CeaNamingConvention.UniqueNameForSet(ExistingProjectNames, ProjectName);

				UpdateReloadExistingProjectsButton();

				tabControl1.Invalidate();
				SuppressValidation = false;
				/** NOTE: The following call of ValidateChildren() will call RunNameTextBox_Validating() */
				ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
			}
		}

		/// <summary>
		/// On the switch to an existing project, any project-name balloons are hidden and the run
		/// name is made unique among the run titles held so far. The options tab is enabled and the
		/// combo becomes a fixed list filled from the displayed projects.
		/// </summary>
		private void ExistingProjectRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			Document.UseExistingProject = ExistingProjectRadioButton.Checked;
			if( Document.UseExistingProject == true )
			{
				InvalidCharsInNameToolTip.Hide(ProjectNameComboBox);
				ExistingNameToolTip.Hide(ProjectNameComboBox);
				WronglyIndexedNameToolTip.Hide(ProjectNameComboBox);
				SuppressValidation = true;
				// RunNames may still be empty at this point, or may hold titles of an earlier
				// selection. A committed project selection or
				// UpdateProjectFormElementsAndCollections starts the worker that refreshes it.
				RunNameTextBox.Text = CeaNamingConvention.UniqueNameForSet(RunNames, RunNameTextBox.Text);
				#region GIS View removed ...
				tabControl1.TabPages[1].Enabled = true;
				#endregion GIS View removed ...
				ProjectNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				
				UpdateReloadExistingProjectsButton();
				
				LoadProjectItemsIntoComboBox();

				tabControl1.Invalidate();
				SuppressValidation = false;
				/** NOTE: The following call of ValidateChildren() will call RunNameTextBox_Validating() */
				ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
			}
		}

		/// <summary>
		/// The reload button is an image button, and its image doubles as its visibility, which
		/// IsReloadDisplayed reads. While the fetch worker runs it shows the animated image with an
		/// arrow cursor. Otherwise it appears only in existing-project mode, when the document has
		/// no projects, or while a warning shows, so a failed load can be retried.
		/// </summary>
		private void UpdateReloadExistingProjectsButton()
		{
			if( CeaApiGetProjectListBackgroundWorker.IsBusy == true )
			{
				ReloadExistingProjectsButton.Image = RunEnergySimulationResource.update_animated_16;
				ReloadExistingProjectsButton.Cursor = Cursors.Arrow;
				ReloadExistingProjectsButton.BorderStyle = BorderStyle.None;
				ReloadExistingProjectsButton.BackColor = Color.Transparent;
			}
			else
			{
				// Example: with the new-project button checked, no warning, and a document holding
				// 3 projects, all three terms are false and the image is removed.
				bool bVisible =
					ExistingProjectRadioButton.Checked
					|| ( null != Document && Serialization.XExistingProjects.ProjectCount(Document.ExistingProjects) == 0 )
					|| (	IsWarningDisplayed == true )
					;
				ReloadExistingProjectsButton.Image = bVisible == true ? RunEnergySimulationResource.update_16 : null;
				ReloadExistingProjectsButton.Cursor = bVisible == true ? Cursors.Hand : Cursors.Arrow;
				ReloadExistingProjectsButton.BorderStyle = bVisible == true ? BorderStyle.FixedSingle : BorderStyle.None;
				ReloadExistingProjectsButton.BackColor = bVisible == true ? SystemColors.Control : Color.Transparent;
			}

		}

		/// <summary>
		/// Rebuilds the project combo from DisplayedProjectList, restores the stored selection and
		/// refreshes the options tab. Example: with 14 displayed projects, the first 10 titles fill
		/// indices 0 to 9 and the select-existing entry goes at index 10. With exactly 10 projects
		/// no extra entry is added.
		/// </summary>
		private void LoadProjectItemsIntoComboBox()
		{
			ProjectNameComboBox.Items.Clear();

			if( Serialization.XRunEnergySimulationDialogXml.HasNoProjectsDisplayed(Document) == true ) return ;

			int nProjectCount = Document.ExistingProjects.DisplayedProjectList.Count;

			int nItemControlRole = 0;
			foreach( Serialization.Project project in Document.ExistingProjects.DisplayedProjectList )
			{
				// The post-increment compares the count of items visited before this one, so at
				// most MAX_ITEMS_IN_COMBOBOX titles are added.
				if( nItemControlRole++ < MAX_ITEMS_IN_COMBOBOX )
					ProjectNameComboBox.Items.Add(project.Title);
				else break ;
			}
			if( nProjectCount > MAX_ITEMS_IN_COMBOBOX )
				ProjectNameComboBox.Items.Add(RunEnergySimulationResource.SelectExistingItemText);

			if( nProjectCount > 0 )
			{
				// SelectProject may move a project that lies beyond the first ten to the head of
				// the list and reset the index to 0. That is why the index is passed by ref before
				// it is used as SelectedIndex.
				int nLastProjectId = Serialization.XExistingProjects.GetIndexOfProjectLastSelected(Document.ExistingProjects);
				if (SelectProject(ref nLastProjectId))
				ProjectNameComboBox.SelectedIndex = nLastProjectId;

				// Both loaders read the selected project from the document again, so they must run
				// after SelectProject has updated ExistingProjects.SelectedIndex.
				LoadProjectDetailsIntoInvariantFields();
				LoadProjectUtilityDataItemsIntoComboBox();

			}

		}

		/// <summary>
		/// Shows the location as "City, State" with invariant formatting, plus the building type
		/// and schedule names, of the project the document reports as last selected. ElementAt
		/// walks the linked list, so that index must lie within DisplayedProjectList.
		/// </summary>
		private void LoadProjectDetailsIntoInvariantFields()
		{
			if( Serialization.XRunEnergySimulationDialogXml.HasNoProjectsDisplayed(Document) == true ) return ;

			int documentProjectId = Serialization.XExistingProjects.GetIndexOfProjectLastSelected(Document.ExistingProjects);
			Serialization.Project existingProject = Document.ExistingProjects.DisplayedProjectList.ElementAt(documentProjectId);

			ProjectLocationTextBox.Text = string.Format(CultureInfo.InvariantCulture, "{0}, {1}", existingProject.Location.City, existingProject.Location.State);
			ProjectBuildingTypeTextBox.Text = existingProject.BuildingType.LocalizedName;
			ProjectScheduleTextBox.Text = existingProject.Schedule.LocalizedName;
		}

		/// <summary>
		/// Runs for both the Continue and the Cancel click, copying the form into the public
		/// properties and the selection state back into Document. For an existing project, the
		/// location, weather, type, schedule and bill values come from the selected project.
		/// Otherwise the constructor's values stay, ProjectId stays -1, and ProjectName is made
		/// unique against the server list.
		/// </summary>
		private void LoadValuesForSubmit()
		{
			// Computed before RunName is overwritten below. Document.RunName is rewritten only
			// when the naming convention's base-name comparison reports a difference.
			bool bRunNameChanged = !CeaNamingConvention.EqualBaseName(RunName, RunNameTextBox.Text);
			ProjectId = -1;
			ProjectName = CeaNamingConvention.NormalizeWhiteSpace(ProjectNameComboBox.Text);
			RunName = CeaNamingConvention.NormalizeWhiteSpace(RunNameTextBox.Text);
			UseExistingProject = ExistingProjectRadioButton.Checked;
			CreateNewProject = !UseExistingProject;
			UpdateRevitModel = false;

			if( UseExistingProject == true )
			{
				int selectedIndex;
				Serialization.Project p;
				selectedIndex = Serialization.XExistingProjects.GetIndexOfProjectLastSelected(Document.ExistingProjects);
				p = Document.ExistingProjects.DisplayedProjectList.ElementAt(selectedIndex);
				ProjectId = p.Id;
				ProjectWeatherId = p.WeatherStation.Id;
				ProjectWeatherYear = p.WeatherStation.DataYear;
				ProjectCity = p.Location.City;
				ProjectState = p.Location.State;
				ProjectLatitude = p.Location.Latitude;
				ProjectLongitude = p.Location.Longitude;
				ProjectBuildingTypeId = p.BuildingType.Id;
				ProjectScheduleId = p.Schedule.Id;
				PojectBuildingTypeLocalizedName = p.BuildingType.LocalizedName;
				PojectScheduleLocalizedName = p.Schedule.LocalizedName;
				int i;
				Serialization.Bill b;
				// The stored bill index is used against DisplayedBillList, whose first node is the
				// default-rates placeholder that LoadProjectNamesIntoCollection creates with new
				// Bill(). This code never assigns that placeholder an Id.
				i = Serialization.XUtilityData.GetIndexOfBillLastSelected(p.UtilityData);
				b = p.UtilityData.DisplayedBillList.ElementAt(i);
				ProjectUtilityDataId = b.Id;
			}
			// Only use unique set of names if creating new project
			if( ProjectId == -1 )
				ProjectName = CeaNamingConvention.UniqueNameForSet(ExistingProjectNames, ProjectName);
			else
				RunName = CeaNamingConvention.UniqueNameForSet(RunNames, RunName);

			// Document can still be null here when the dialog is closed before the first fetch has
			// finished.
			if( Document != null )
			{
				// Choosing a new project sets the refresh flag, so the next Shown with this
				// document fetches the project list again.
				Document.RefreshExistingProjects = NewProjectRadioButton.Checked;
				if( bRunNameChanged == true )
					Document.RunName = RunName;
				else ;

				if( Serialization.XRunEnergySimulationDialogXml.HasProjectsDisplayed(Document) == true )
				{
					Document.UseExistingProject = UseExistingProject;
					if( UseExistingProject == true )
					{ // it's activeness was driven by the ProjectNameComboBox
						Document.ExistingProjects.LastUsedProjectId = ProjectId;
					}
					else ;

					// Project and bill indices are renumbered in the current display order,
					// including any entry that was moved to the top.
					// LoadProjectNamesIntoCollection later sorts by these values.
					int index=0;
					foreach( Serialization.Project p in Document.ExistingProjects.DisplayedProjectList)
					{
						p.Index = index++;
						if( Serialization.XUtilityData.HasBillsDisplayed(p.UtilityData) == true )
						{
							int index_bill=0;
							foreach (Serialization.Bill b in p.UtilityData.DisplayedBillList)
								b.Index = index_bill++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills the bill combo with up to 10 entries of the selected project's DisplayedBillList,
		/// as Bill objects, so the combo shows each one's ToString. It adds the select-existing
		/// entry when there are more and re-selects the stored bill index. Example: 1 entry leaves
		/// the combo disabled; 12 entries add 10 items plus the select-existing entry and enable
		/// it.
		/// </summary>
		private void LoadProjectUtilityDataItemsIntoComboBox()
		{
			UtilityDataWeatherPeriodComboBox.Items.Clear();
			int nBillCount;

			nBillCount = 0;
			int nLastProjectIndex = Serialization.XExistingProjects.GetIndexOfProjectLastSelected(Document.ExistingProjects);
			if( Serialization.XRunEnergySimulationDialogXml.HasNoProjectsDisplayed(Document) == true ) return ;
			Serialization.Project p = Document.ExistingProjects.DisplayedProjectList.ElementAt(nLastProjectIndex);
			if( Serialization.XUtilityData.HasBillsDisplayed(p.UtilityData) == true )
			{
				nBillCount = p.UtilityData.DisplayedBillList.Count;

				int nItemControlRole = 0;
				int nBillCountToAdd = Math.Min(nBillCount, MAX_ITEMS_IN_COMBOBOX);
				foreach( Serialization.Bill bill in p.UtilityData.DisplayedBillList )
				{
					if( nItemControlRole++ < nBillCountToAdd )
						UtilityDataWeatherPeriodComboBox.Items.Add(bill);
					else break ;
				}
				if( nBillCount > MAX_ITEMS_IN_COMBOBOX )
					UtilityDataWeatherPeriodComboBox.Items.Add(RunEnergySimulationResource.SelectExistingItemText);

				UtilityDataWeatherPeriodComboBox.SelectedIndex
					= Serialization.XUtilityData.GetIndexOfBillLastSelected(p.UtilityData);
			}
			// Enabled only when there are at least two entries, so a project whose list holds just
			// the default-rates placeholder cannot change its bill.
			UtilityDataWeatherPeriodComboBox.Enabled = nBillCount > 1;
		}

		/// <summary>
		/// Overload that looks up the project node at display index p and passes it on.
		/// </summary>
		private bool SelectProject(ref int p)
		{
			return SelectProject(ref p, Document.ExistingProjects.DisplayedProjectList.ElementAt(p));
		}
		/// <summary>
		/// Stores i as the selected display index when it is below ten, and 0 otherwise. An index
		/// of ten or more can only come from the full list dialog, so that project is moved to the
		/// head of DisplayedProjectList and i is reset to 0 for the caller. Example: picking item
		/// 14 moves that project first and selects combo index 0. Returns false only when no
		/// projects are displayed.
		/// </summary>
		private bool SelectProject(ref int i, Serialization.Project p)
		{
			bool bValidSelection = false;
			if( Serialization.XRunEnergySimulationDialogXml.HasProjectsDisplayed(Document) == true )
			{
				Document.ExistingProjects.SelectedIndex = i < MAX_ITEMS_IN_COMBOBOX ? i : 0;
				if( i > 9 )
				{
					MoveProjectToTop(p);
					i = 0;
				}
				bValidSelection = true;
			}
			return bValidSelection;
		}

		/// <summary>
		/// Bill counterpart of SelectProject for a choice made in the full bill list. An index of
		/// ten or more moves the bill to the second node and stores 1 as the selected index, so the
		/// placeholder stays first. Smaller indices are stored as they are.
		/// </summary>
		private void SelectProjectBill(int i, Serialization.Bill b, Serialization.Project p)
		{
			if( Serialization.XUtilityData.HasNoBillsDisplayed(p.UtilityData) == true ) return ;
			p.UtilityData.SelectedIndex = i < MAX_ITEMS_IN_COMBOBOX ? i : 1;
			if( i > 9 )
				MoveBillToTop(b, p);
		}

		/// <summary>
		/// Relinks the node stored on the project rather than searching for it, so p must be the
		/// very instance that LoadProjectNamesIntoCollection placed in DisplayedProjectList.
		/// </summary>
		private void MoveProjectToTop(Serialization.Project p)
		{
			LinkedListNode<Serialization.Project> lln;
			lln = p.LinkedListNode as LinkedListNode<Serialization.Project>;
			Document.ExistingProjects.DisplayedProjectList.Remove(lln);
			Document.ExistingProjects.DisplayedProjectList.AddFirst(lln);
		}
		/// <summary>
		/// Moves the bill's own node to second place, just after the head node, which is the
		/// default-rates placeholder.
		/// </summary>
		private void MoveBillToTop(Serialization.Bill b, Serialization.Project p)
		{
			LinkedListNode<Serialization.Bill> lln;
			lln = b.LinkedListNode as LinkedListNode<Serialization.Bill>;
			p.UtilityData.DisplayedBillList.Remove(lln);
			LinkedListNode<Serialization.Bill> n = p.UtilityData.DisplayedBillList.First;
			p.UtilityData.DisplayedBillList.AddAfter(n,lln);
		}
		
		/// <summary>
		/// Index 10 is the select-existing entry: it opens the full project list and, on OK with a
		/// selection, brings the chosen project into the visible ten and rebuilds the combo. Any
		/// other index refreshes the options tab for that project. Both paths start a run-title
		/// fetch through OnEnforceUniqueRunNameEvent, so the run name can be made unique within the
		/// chosen project.
		/// </summary>
		private void ProjectNameComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Stored before the branch so that the loaders below read the new selection.
			Document.ExistingProjects.SelectedIndex = ProjectNameComboBox.SelectedIndex;
			if( ProjectNameComboBox.SelectedIndex == MAX_ITEMS_IN_COMBOBOX )
			{
				using( RunEnergySimulationSelectProjectDialog projects = new RunEnergySimulationSelectProjectDialog(Document.ExistingProjects.DisplayedProjectList) )
				{
					if( DialogResult.OK == projects.ShowDialog(this) )
					{
						if( projects.ProjectListBox.SelectedItem != null )
						{
							int projectIndex = projects.ProjectListBox.SelectedIndex;
							SelectProject(ref projectIndex, projects.ProjectListBox.SelectedItem as Serialization.Project);
							LoadProjectItemsIntoComboBox();
							this.Invoke(OnEnforceUniqueRunNameEvent, new object[2]);
						}
						
					}
				}
			}
			else
			{
				LoadProjectDetailsIntoInvariantFields();
				LoadProjectUtilityDataItemsIntoComboBox();
				this.Invoke(OnEnforceUniqueRunNameEvent, new object[2]);
			}
			ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
		}
		/// <summary>
		/// Index 10 opens the full bill list for the project shown in the project combo. After OK,
		/// SelectProjectBill records the choice, and the rebuilt combo re-selects the stored index.
		/// In every case the combo's current index is then written back as the selected bill of the
		/// last selected project.
		/// </summary>
		private void UtilityDataWeatherPeriodComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			Serialization.Project p;
			if( UtilityDataWeatherPeriodComboBox.SelectedIndex == MAX_ITEMS_IN_COMBOBOX )
			{
				p = Document.ExistingProjects.DisplayedProjectList.ElementAt(ProjectNameComboBox.SelectedIndex);
				using( RunEnergySimulationSelectUtilityDataDialog utilityData = new RunEnergySimulationSelectUtilityDataDialog(p.UtilityData.DisplayedBillList) )
				{
					if( DialogResult.OK == utilityData.ShowDialog(this) )
					{	
						SelectProjectBill(utilityData.UtilityDataListBox.SelectedIndex, utilityData.UtilityDataListBox.SelectedItem as Serialization.Bill, p);
					}
					LoadProjectUtilityDataItemsIntoComboBox();
				}
			}
			Serialization.Project bill_project = Document.ExistingProjects.DisplayedProjectList.ElementAt(Serialization.XExistingProjects.GetIndexOfProjectLastSelected(Document.ExistingProjects));
			bill_project.UtilityData.SelectedIndex = UtilityDataWeatherPeriodComboBox.SelectedIndex;
		}

		/// <summary>
		/// Maps each valid, trimmed project title to its position in
		/// Document.ExistingProjects.Project, which is document order, not display order. It is
		/// created lazily with CeaNaming as its comparer, so lookups follow that comparer's idea of
		/// equal names.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, int> _existingProjectNameIndex = null;
		private System.Collections.Generic.Dictionary<string, int> ExistingProjectNameIndex
		{
			get
			{
				if( _existingProjectNameIndex == null )
					_existingProjectNameIndex = new Dictionary<string, int>(CeaNaming);
				return _existingProjectNameIndex;
			}
		}

		/// <summary>
		/// The names already taken on the server, used when proposing or checking project names.
		/// </summary>
		public IEnumerable<string> ExistingProjectNames
		{
			get
			{
				return ExistingProjectNameIndex.Keys;
			}
		}

		/// <summary>
		/// Called before the index is rebuilt, so titles from an earlier load do not linger after a
		/// reload.
		/// </summary>
		private void ClearProjectCollections()
		{
			ExistingProjectNameIndex.Clear();

			ProjectNameComboBox.Items.Clear();
		}

		/// <summary>
		/// Indexes the valid project titles and gives first-time display and bill indices. It then
		/// rebuilds DisplayedProjectList in order of each project's Index. Each displayed project
		/// gets a DisplayedBillList headed by a default-rates placeholder and followed by its bills
		/// in Index order. Every list item keeps its own LinkedListNode, so it can later be moved
		/// without a search.
		/// </summary>
		private void LoadProjectNamesIntoCollection()
		{
			if( Serialization.XRunEnergySimulationDialogXml.HasNoProjects(Document) ) return ;

			int index = 0;
			int index_project = 0;
			foreach( Serialization.Project p in Document.ExistingProjects.Project )
			{
				if( IsValidName(p.Title) == true )
				{
					try
					{
						// Add throws for a title that the comparer finds equal to one already
						// added. The catch skips the rest of the block, so such a duplicate is
						// neither indexed nor displayed, while index still advances.
						ExistingProjectNameIndex.Add(p.Title.Trim(), index);
						// Display indices are assigned only while the document has no stored
						// selection, that is, while SelectedIndex is below 0. Otherwise the order
						// saved by LoadValuesForSubmit is kept.
						if( Document.ExistingProjects.SelectedIndex < 0 )
							p.Index = index_project;
						++index_project;

						if( Serialization.XUtilityData.HasBills(p.UtilityData) == true
							&& p.UtilityData.SelectedIndex < 0 )
						{
							int index_bill = 0;
							foreach (Serialization.Bill b in p.UtilityData.Bill)
								b.Index = index_bill++;
							// Bills get indices from 0 upward, and SelectedIndex 0 points at the
							// placeholder that is later inserted ahead of them in
							// DisplayedBillList.
							p.UtilityData.SelectedIndex = 0;
						}
						else ;
					}
					catch { }
				}
				++index;
			}
			/** NOTE: Now the collection is sorted based on the project Index */
			if( ExistingProjectNameIndex.Count > 0 )
			{
				// Keyed by each project's Index, which orders the display list. Two projects with
				// the same Index would make Add throw, so the indices must be distinct.
				System.Collections.Generic.SortedDictionary<int, Serialization.Project> projectIndex
					= new SortedDictionary<int, Serialization.Project>();
				foreach( int project_i in ExistingProjectNameIndex.Values )
				{
					index = project_i;
					Serialization.Project p = Document.ExistingProjects.Project[index];
					projectIndex.Add(p.Index, p);
				}
				if( Document.ExistingProjects.DisplayedProjectList == null )
					Document.ExistingProjects.DisplayedProjectList = new LinkedList<Serialization.Project>();
				else
					Document.ExistingProjects.DisplayedProjectList.Clear();

				foreach( Serialization.Project p in projectIndex.Values )
				{
					p.LinkedListNode =
						Document.ExistingProjects.DisplayedProjectList.AddLast(p);
					
					if( p.UtilityData.DisplayedBillList == null )
						p.UtilityData.DisplayedBillList = new LinkedList<Serialization.Bill>();
					else
						p.UtilityData.DisplayedBillList.Clear();
					// Placeholder for the project's default utility rates. It lives only in the
					// display list, never in UtilityData.Bill.
					Serialization.Bill preselectBill = new Serialization.Bill();
					preselectBill.Index = 0;
					preselectBill.Name = RunEnergySimulationResource.SelectProjectDefaultUtilityRatesText;
					preselectBill.LinkedListNode =
						p.UtilityData.DisplayedBillList.AddFirst(preselectBill);
					if(Serialization.XUtilityData.HasBills(p.UtilityData)==true)
					{
						foreach( Serialization.Bill b in
							p.UtilityData.Bill.OrderBy( (Serialization.Bill record) => record.Index ) )
						{
							b.LinkedListNode =
								p.UtilityData.DisplayedBillList.AddLast(b);
						}
					}
					else ;
				}
				
			}
			else ;
		}
		
		/// <summary>
		/// With SuppressServerSync set, the dialog works on an empty document and validation stays
		/// suppressed. Otherwise the list is fetched when there is no document yet or it is marked
		/// for refresh. If no fetch is running, the form is filled at once from the given document;
		/// if one is running, RunWorkerCompleted fills it later.
		/// </summary>
		private void RunEnergySimulationDialog_Shown(object sender, EventArgs e)
		{
			// Tied to SuppressServerSync because RunNameTextBox_Validating also returns early
			// under that flag.
			SuppressValidation = SuppressServerSync;

			if( SuppressServerSync == true )
				Document = new Serialization.RunEnergySimulationDialogXml();
			else if( ( Document == null ) || Document.RefreshExistingProjects == true )
				FetchExistingProjectsAsync();
			
			if( CeaApiGetProjectListBackgroundWorker.IsBusy == false ) UpdateProjectFormElementsAndCollections();

			ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
		}

		private FontLibrary.FontGlyphSet SetOfAvailableGlyphs { get; set; }

		/// <summary>
		/// A name is invalid when the font lacks a glyph for any of its characters, which shows up
		/// as RemoveAbsent changing the string, or when the naming convention rejects a character.
		/// An exception from that second check is swallowed and leaves the name counted as valid.
		/// </summary>
		private bool ContainsInvalidChar_ForName(string name)
		{
			bool bContainsInvalidChar = false;

			string glyphScreen = SetOfAvailableGlyphs.RemoveAbsent(name);
			if( !glyphScreen.Equals(name) )
				bContainsInvalidChar = true;
			else
			{
				try
				{
					bContainsInvalidChar = CeaNamingConvention.NameContainsInvalidChars(name);
				}
				catch
				{
				}
			}

			return bContainsInvalidChar;
		}

		/// <summary>
		/// Null, empty or whitespace-only names fail before any character check, so
		/// ContainsInvalidChar_ForName is never given null.
		/// </summary>
		private bool IsInvalidName(string name)
		{
			return ( string.IsNullOrWhiteSpace(name) )
				|| ContainsInvalidChar_ForName(name);
		}

		private bool IsValidName(string name)
		{
			return !IsInvalidName(name);
		}

		/// <summary>
		/// Places the balloon 10 pixels past the last character, at the vertical middle of the text
		/// box. Validation calls this only for non-blank text, so the character index is never -1
		/// here. The second Show call repeats the first with the same arguments.
		/// </summary>
		private void ShowInvalidCharsTooltip_ForRunName()
		{
			Point point = RunNameTextBox.GetPositionFromCharIndex(RunNameTextBox.Text.Length - 1);
			point.Y = RunNameTextBox.DisplayRectangle.Top + RunNameTextBox.Height / 2;
			point.X += ( 1 + 9 );
			InvalidCharsInNameToolTip.Show(RunEnergySimulationResource.InvalidNameTooltipText, RunNameTextBox, point);
			InvalidCharsInNameToolTip.Show(RunEnergySimulationResource.InvalidNameTooltipText, RunNameTextBox, point);
		}

		/// <summary>
		/// The combo gives no per-character positions, so the balloon is anchored 10 pixels left of
		/// its right edge, at mid height.
		/// </summary>
		private void ShowInvalidCharsTooltip_ForProjectName()
		{
			Point point = new Point(ProjectNameComboBox.DisplayRectangle.Right, ProjectNameComboBox.DisplayRectangle.Top);
			point.Y += ProjectNameComboBox.Height / 2;
			point.X -= ( 1 + 9 );
			InvalidCharsInNameToolTip.Show(RunEnergySimulationResource.InvalidNameTooltipText, ProjectNameComboBox, point);
			InvalidCharsInNameToolTip.Show(RunEnergySimulationResource.InvalidNameTooltipText, ProjectNameComboBox, point);
		}

		/// <summary>
		/// Same placement as the invalid-character balloon, but the balloon text is the suggested
		/// replacement name.
		/// </summary>
		private void ShowExistingNameToolTip_ForRunName(string updatedName)
		{
			Point point = RunNameTextBox.GetPositionFromCharIndex(RunNameTextBox.Text.Length - 1);
			point.Y = RunNameTextBox.DisplayRectangle.Top + RunNameTextBox.Height / 2;
			point.X += ( 1 + 9 );
			ExistingNameToolTip.Show(updatedName, RunNameTextBox, point);
			ExistingNameToolTip.Show(updatedName, RunNameTextBox, point);
		}

		/// <summary>
		/// Same placement again, showing the name with its corrected index.
		/// </summary>
		private void ShowWronglyIndexedNameToolTip_ForRunName(string updatedName)
		{
			Point point = RunNameTextBox.GetPositionFromCharIndex(RunNameTextBox.Text.Length - 1);
			point.Y = RunNameTextBox.DisplayRectangle.Top + RunNameTextBox.Height / 2;
			point.X += ( 1 + 9 );
			WronglyIndexedNameToolTip.Show(updatedName, RunNameTextBox, point);
			WronglyIndexedNameToolTip.Show(updatedName, RunNameTextBox, point);
		}

		/// <summary>
		/// Project-name version of the suggestion balloon, anchored like the invalid-character
		/// balloon for the combo.
		/// </summary>
		private void ShowExistingNameToolTip_ForProjectName(string updatedName)
		{
			Point point = new Point(ProjectNameComboBox.DisplayRectangle.Right, ProjectNameComboBox.DisplayRectangle.Top);
			point.Y += ProjectNameComboBox.Height / 2;
			point.X -= ( 1 + 9 );
			ExistingNameToolTip.Show(updatedName, ProjectNameComboBox, point);
			ExistingNameToolTip.Show(updatedName, ProjectNameComboBox, point);
		}

		/// <summary>
		/// Project-name version of the corrected-index balloon.
		/// </summary>
		private void ShowWronglyIndexedNameToolTip_ForProjectName(string updatedName)
		{
			Point point = new Point(ProjectNameComboBox.DisplayRectangle.Right, ProjectNameComboBox.DisplayRectangle.Top);
			point.Y += ProjectNameComboBox.Height / 2;
			point.X -= ( 1 + 9 );
			WronglyIndexedNameToolTip.Show(updatedName, ProjectNameComboBox, point);
			WronglyIndexedNameToolTip.Show(updatedName, ProjectNameComboBox, point);
		}

		/// <summary>
		/// Looks up the trimmed name through the comparer-based index and returns both its document
		/// position and the project's display Index. Both out values are -1 when the name is not
		/// found.
		/// </summary>
		private bool IsExistingProjectName(string name, out int displayIndex, out int documentIndex)
		{
			bool bExists = false;

			displayIndex = documentIndex = -1;
			name = name.Trim();
			if( ExistingProjectNameIndex.ContainsKey(name) )
			{
				documentIndex = ExistingProjectNameIndex[name];
				displayIndex = Document.ExistingProjects.Project[documentIndex].Index;
				bExists = true;
			}
			else ;

			return bExists;
		}

		private bool IsExistingProjectName(string name)
		{
			int displayIndex = -1, documentIndex = -1;
			return IsExistingProjectName(name, out displayIndex, out documentIndex);
		}

		/// <summary>
		/// A name match counts as the same project only if building type, schedule, latitude,
		/// longitude, weather station and data year all equal the constructor's values. The
		/// coordinates are doubles compared with ==, so any difference in the last digit makes it a
		/// different project.
		/// </summary>
		private bool IsExistingProject(string name, out int displayIndex, out int documentIndex)
		{
			bool bExists = false;

			if( IsExistingProjectName(name, out displayIndex, out documentIndex) == true )
			{
				Serialization.Project p = Document.ExistingProjects.Project[documentIndex];
				if( p.BuildingType.Id == ProjectBuildingTypeId
					&& p.Schedule.Id == ProjectScheduleId
					&& p.Location.Latitude == ProjectLatitude
					&& p.Location.Longitude == ProjectLongitude
					&& p.WeatherStation.Id == ProjectWeatherId
					&& p.WeatherStation.DataYear == ProjectWeatherYear
				)
					bExists = true;
			}

			return bExists;
		}

		/// <summary>
		/// In existing-project mode the whitespace-normalized name is looked up in the run titles
		/// fetched for the selected project, using CeaNaming as comparer. In new-project mode, or
		/// with no projects, no run name is reported as taken.
		/// </summary>
		private bool IsExistingRunName(string name)
		{
			bool bExists = false;
			if( Serialization.XRunEnergySimulationDialogXml.HasProjects(Document) )
				if (Document.UseExistingProject)
					bExists = RunNameSet.Contains( CeaNamingConvention.NormalizeWhiteSpace(name), CeaNaming );

			return bExists;
		}

		/// <summary>
		/// Applies only when InEffect says the name carries an index, returned as noCollision. If
		/// FindMatches finds related names, any index other than exists + 1 is reported, and
		/// corrected gets matchingName formatted with exists + 1. Example: with exists 2, a typed
		/// index of 5 is flagged with a correction to 3, while a typed index of 3 passes.
		/// </summary>
		private bool IsWronglyIndexedName(string name, IEnumerable<string> allNames, out string corrected)
		{
			bool bHasWrongIndex = false;
			int noCollision;
			corrected = name;
			if( CeaNamingConvention.InEffect(name, out noCollision) )
			{
				string matchingName;
				int exists;
				IOrderedEnumerable<string> samples = null;
				if (CeaNamingConvention.FindMatches(allNames, name, out samples, out matchingName, out exists))
				{
					if (noCollision != exists + 1)
					{
						bHasWrongIndex = true;
						corrected = CeaNamingConvention.FormatName(matchingName, exists = exists + 1);
					}
				}
			}

			return bHasWrongIndex;
		}

		/// <summary>
		/// Central validation for both names, reached through ValidateChildren from most handlers.
		/// It disables Continue and the options tab and strips unsupported glyphs from both texts.
		/// It checks the run name, then, if no run-name balloon was raised and a new project is
		/// chosen, the project name. An invalid name returns early with Continue still disabled.
		/// Taken or wrongly indexed names only show a suggestion balloon.
		/// </summary>
		private void RunNameTextBox_Validating(object sender, CancelEventArgs e)
		{
			if( SuppressValidation == true || SuppressServerSync == true ) return ;
			
			ContinueRunEnergySimulationButton.Enabled = false;
			#region GIS View removed ...
			tabControl1.TabPages[1].Enabled = false;
			#endregion GIS View removed ...

			// Raised so the two assignments below, which fire TextChanged and so ValidateChildren,
			// do not run this method again part-way through.
			SuppressValidation = true;

			RunNameTextBox.Text = SetOfAvailableGlyphs.RemoveAbsent(RunNameTextBox.Text);
			ProjectNameComboBox.Text = SetOfAvailableGlyphs.RemoveAbsent(ProjectNameComboBox.Text);

			SuppressValidation = false;


			// Sampled once for this pass. While either worker runs, Continue stays disabled, and
			// both RunWorkerCompleted handlers validate again when they finish.
			bool bFetchingAlready =
				(
				CeaApiGetProjectListBackgroundWorker.IsBusy == true
				|| CeaApiListRunsBackgroundWorker.IsBusy == true
				)
			;
			string updatedName = string.Empty;
			bool bRunNameToolTipShown = false;

			// The text box is disabled while run titles are being fetched, and the run-name checks
			// are skipped during that time.
			if (RunNameTextBox.Enabled)
			{
				if (IsInvalidName(RunNameTextBox.Text))
				{
					if (string.IsNullOrWhiteSpace(RunNameTextBox.Text) == false)
					{
						ExistingNameToolTip.Hide(RunNameTextBox);
						WronglyIndexedNameToolTip.Hide(RunNameTextBox);
						ShowInvalidCharsTooltip_ForRunName();
					}
					return;
				}
				InvalidCharsInNameToolTip.Hide(RunNameTextBox);
				if (IsExistingRunName(RunNameTextBox.Text))
				{
					updatedName = CeaNamingConvention.UniqueNameForSet(RunNames, RunNameTextBox.Text);
					ShowExistingNameToolTip_ForRunName(updatedName);
					bRunNameToolTipShown = true;
				}
				else if (IsWronglyIndexedName(RunNameTextBox.Text, RunNames, out updatedName))
				{
					ShowWronglyIndexedNameToolTip_ForRunName(updatedName);
					bRunNameToolTipShown = true;
				}
				else
				{
					ExistingNameToolTip.Hide(RunNameTextBox);
					WronglyIndexedNameToolTip.Hide(RunNameTextBox);
				}
			}
			// Only one set of name balloons is worked through per pass, and the run name takes
			// priority.
			if (bRunNameToolTipShown == false && NewProjectRadioButton.Checked)
			{
				if (IsInvalidName(ProjectNameComboBox.Text))
				{
					if (string.IsNullOrWhiteSpace(ProjectNameComboBox.Text) == false)
					{
						ExistingNameToolTip.Hide(ProjectNameComboBox);
						WronglyIndexedNameToolTip.Hide(ProjectNameComboBox);
						ShowInvalidCharsTooltip_ForProjectName();
					}
					return;
				}
				InvalidCharsInNameToolTip.Hide(ProjectNameComboBox);
				if (IsExistingProjectName(ProjectNameComboBox.Text))
				{
					updatedName = CeaNamingConvention.UniqueNameForSet(ExistingProjectNames, ProjectNameComboBox.Text);
					ShowExistingNameToolTip_ForProjectName(updatedName);
				}
				else if (IsWronglyIndexedName(ProjectNameComboBox.Text, ExistingProjectNames, out updatedName))
				{
					ShowWronglyIndexedNameToolTip_ForProjectName(updatedName);
				}
				else
				{
					ExistingNameToolTip.Hide(ProjectNameComboBox);
					WronglyIndexedNameToolTip.Hide(ProjectNameComboBox);
				}
			}


			// Index 10, the select-existing entry, keeps Continue disabled. Index -1, a typed name
			// or an empty combo, passes this test.
			if (ProjectNameComboBox.SelectedIndex <= 9)
			{
				if (!NewProjectRadioButton.Checked)
				{
					tabControl1.TabPages[1].Enabled = true;
				}
				if (Document != null)
				{
					if (!bFetchingAlready)
					{
						if (!IsWarningDisplayed)
							ContinueRunEnergySimulationButton.Enabled = true;
					}
				}
			}
		}

		/// <summary>
		/// Every keystroke revalidates, so the balloons and the Continue state follow the text as
		/// it is typed.
		/// </summary>
		private void RunNameTextBox_TextChanged(object sender, EventArgs e)
		{
			ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
		}

		/// <summary>
		/// The invalid-character balloon is hidden as soon as the text is valid again, and
		/// validation then decides which other balloon to show.
		/// </summary>
		private void ProjectNameComboBox_TextChanged(object sender, EventArgs e)
		{
			if (IsValidName(ProjectNameComboBox.Text))
			{
				InvalidCharsInNameToolTip.Hide(ProjectNameComboBox);
			}
			ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
		}

		/// <summary>
		/// Keeps the last non-blank typed project name, which NewProjectRadioButton_CheckedChanged
		/// uses when it proposes a name again.
		/// </summary>
		private void ProjectNameComboBox_Validated(object sender, EventArgs e)
		{
			string controlText = ProjectNameComboBox.Text.Trim();
			if( string.Empty.Equals(controlText) == false )
				if (NewProjectRadioButton.Checked)
					ProjectName = controlText;
		}

		/// <summary>
		/// Returning to the first tab revalidates so the balloons match the current texts. Leaving
		/// it hides the run-name balloon.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( tabControl1.SelectedIndex == 0 )
			{
				ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
			}
			else
				InvalidCharsInNameToolTip.Hide(RunNameTextBox);
		}

		/// <summary>
		/// Balloons are shown at positions computed relative to the controls, so moving the form
		/// revalidates and shows them again.
		/// </summary>
		private void RunEnergySimulationDialog_LocationChanged(object sender, EventArgs e)
		{
			ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
		}

		/// <summary>
		/// Does nothing while a fetch is already running. Otherwise it clears the warning and locks
		/// the project combo until RunWorkerCompleted unlocks it.
		/// </summary>
		private void FetchExistingProjectsAsync()
		{
			if( CeaApiGetProjectListBackgroundWorker.IsBusy == false )
			{
				HideWarning();
				ProjectNameComboBox.Enabled = false;

				CeaApiGetProjectListBackgroundWorker.RunWorkerAsync();
				// Called after RunWorkerAsync, so IsBusy is already true and the animated image is
				// shown.
				UpdateReloadExistingProjectsButton();
			}
		}

		/// <summary>
		/// Disables the run name and Continue until
		/// CeaApiListRunsBackgroundWorker_RunWorkerCompleted re-enables the text box and validates
		/// again. The current text is passed as the worker argument. If a fetch is already running,
		/// none is started, and the running one's completion restores the controls.
		/// </summary>
		private void FetchProjectRunNamesAndValidateAsync()
		{
			RunNameTextBox.Enabled = false;
			ContinueRunEnergySimulationButton.Enabled = false;

			if( CeaApiListRunsBackgroundWorker.IsBusy == false )
				CeaApiListRunsBackgroundWorker.RunWorkerAsync(RunNameTextBox.Text);
		}

		#region Events

		public event EventHandler<EventArgs> OnWarningEvent;
		/// <summary>
		/// Created once on first use, and a ServerUrl starting with https selects the secure
		/// configuration. This long-timeout binding serves the document and paging calls.
		/// </summary>
		private BasicHttpBinding _bindingLongTimeout = null;
		private BasicHttpBinding BindingLongTimeout
		{
			get
			{
				if( null == _bindingLongTimeout )
					_bindingLongTimeout = XBasicHttpBinding.ConfigureForRunEnergySimulationDialog( new BasicHttpBinding(), ServerUrl.ToLowerInvariant().StartsWith("https") );
				return _bindingLongTimeout;
			}
		}
		/// <summary>
		/// Short-timeout binding, created once and used only to construct CeaNaming.
		/// </summary>
		private BasicHttpBinding _bindingShortTimeout = null;
		private BasicHttpBinding BindingShortTimeout
		{
			get
			{
				if ( null == _bindingShortTimeout )
					_bindingShortTimeout = XBasicHttpBinding.ConfigureForCeaApiFromUserInterface( new BasicHttpBinding(), ServerUrl.ToLowerInvariant().StartsWith("https") );
				return _bindingShortTimeout;
			}
		}

		/// <summary>
		/// Requests the whole dialog document with the current UI culture and the binding's message
		/// size limit. A thrown exception or a non-empty queryHeader returned by ref both count as
		/// failure. Failures raise OnWarningEvent through Invoke, because this runs on the worker
		/// thread. The client is closed in finally on every path.
		/// </summary>
		private bool GetServerDocumentResponse(out string response)
		{
			bool success = true;
			response = string.Empty;

			string queryHeader = string.Empty;

			CEAService.GBS_oGetRunEnergySimulationDialogClient svc = null;
			try
			{
				svc
					= new CEAService.GBS_oGetRunEnergySimulationDialogClient(BindingLongTimeout, new EndpointAddress(ServerUrl));
				response
					= svc.GBS_oGetRunEnergySimulationDialog(AccessKey, ref queryHeader, CultureInfo.CurrentUICulture.ToString(), (int)BindingLongTimeout.MaxReceivedMessageSize);
			}
			catch
			{
				success = false;
			}
			finally
			{
				CloseServiceClient(svc);
				if( string.Empty.Equals(queryHeader) == false )
					success = false;
				if( success == false )
					this.Invoke(OnWarningEvent, new object[2]);
				else ;
			}
			return success;
		}

		/// <summary>
		/// Same pattern for one page of projects, skipping the nToSkip projects already held.
		/// </summary>
		private bool GetServerExistingProjectsPageResponse(int nToSkip, out string response)
		{
			bool success = true;
			response = string.Empty;

			string queryHeader = string.Empty;

			CEAService.GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient svc = null;
			try
			{
				svc
					= new CEAService.GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient(BindingLongTimeout, new EndpointAddress(ServerUrl));
				response
					= svc.GBS_oGetRunEnergySimulationDialogExistingProjectsPage(AccessKey, ref queryHeader, CultureInfo.CurrentUICulture.ToString(), nToSkip, (int)BindingLongTimeout.MaxReceivedMessageSize);
			}
			catch
			{
				success = false;
			}
			finally
			{
				CloseServiceClient(svc);
				if( string.Empty.Equals(queryHeader) == false )
					success = false;
				if( success == false )
					this.Invoke(OnWarningEvent, new object[2]);
				else ;
			}
			return success;
		}
		/// <summary>
		/// Same pattern for one page of the bills of projectId, skipping the nToSkip bills already
		/// held.
		/// </summary>
		private bool GetServerUtilityDataPageResponse(int projectId, int nToSkip, out string response)
		{
			bool success = true;
			response = string.Empty;

			string queryHeader = string.Empty;

			CEAService.GBS_oGetRunEnergySimulationDialogUtilityDataPageClient svc = null;
			try
			{
				svc
					= new CEAService.GBS_oGetRunEnergySimulationDialogUtilityDataPageClient(BindingLongTimeout, new EndpointAddress(ServerUrl));
				response
					= svc.GBS_oGetRunEnergySimulationDialogUtilityDataPage(AccessKey, ref queryHeader, CultureInfo.CurrentUICulture.ToString(), nToSkip, projectId, (int)BindingLongTimeout.MaxReceivedMessageSize);
			}
			catch
			{
				success = false;
			}
			finally
			{
				CloseServiceClient(svc);
				if( string.Empty.Equals(queryHeader) == false )
					success = false;
				if( success == false )
					this.Invoke(OnWarningEvent, new object[2]);
				else ;
			}
			return success;
		}

		/// <summary>
		/// Closes a WCF client normally, or aborts it when it is faulted or when Close throws. A
		/// null client, as left by a constructor that threw, is ignored.
		/// </summary>
		private static void CloseServiceClient(object client)
		{
			ICommunicationObject channel = client as ICommunicationObject;
			if( channel == null ) return ;
			try
			{
				if( channel.State == CommunicationState.Faulted )
					channel.Abort();
				else
					channel.Close();
			}
			catch
			{
				channel.Abort();
			}
		}

		/// <summary>
		/// Deserializes the response with XmlSerializer. Any exception, including one from empty or
		/// malformed XML, yields false and raises the warning on the UI thread.
		/// </summary>
		private bool ParseServerDocumentResponse(string response, out Serialization.RunEnergySimulationDialogXml doc)
		{
			doc = null;
			bool success = true;
			try
			{
				using( StringReader strReader = new StringReader(response) )
				{
					XmlReaderSettings readerSettings = new XmlReaderSettings();
					using( XmlReader xmlReader = XmlReader.Create(strReader, readerSettings) )
					{
						XmlSerializer formatter = new XmlSerializer(typeof(Serialization.RunEnergySimulationDialogXml));
						doc = formatter.Deserialize(xmlReader) as Serialization.RunEnergySimulationDialogXml;
					}
				}
			}
			catch
			{
				success = false;
				this.Invoke(OnWarningEvent, new object[2]);
			}
			return success;
		}
		/// <summary>
		/// Same parsing for one page of projects.
		/// </summary>
		private bool ParseServerExistingProjectResponse(string response, out Serialization.ExistingProjects projects)
		{
			projects = null;
			bool success = true;
			try
			{
				using( StringReader strReader = new StringReader(response) )
				{
					XmlReaderSettings readerSettings = new XmlReaderSettings();
					using( XmlReader xmlReader = XmlReader.Create(strReader, readerSettings) )
					{
						XmlSerializer formatter = new XmlSerializer(typeof(Serialization.ExistingProjects));
						projects = formatter.Deserialize(xmlReader) as Serialization.ExistingProjects;
					}
				}
			}
			catch
			{
				success = false;
				this.Invoke(OnWarningEvent, new object[2]);
			}
			return success;
		}
		/// <summary>
		/// Same parsing for one page of bills.
		/// </summary>
		private bool ParseServerUtilityDataResponse(string response, out Serialization.UtilityData projects)
		{
			projects = null;
			bool success = true;
			try
			{
				using( StringReader strReader = new StringReader(response) )
				{
					XmlReaderSettings readerSettings = new XmlReaderSettings();
					using( XmlReader xmlReader = XmlReader.Create(strReader, readerSettings) )
					{
						XmlSerializer formatter = new XmlSerializer(typeof(Serialization.UtilityData));
						projects = formatter.Deserialize(xmlReader) as Serialization.UtilityData;
					}
				}
			}
			catch
			{
				success = false;
				this.Invoke(OnWarningEvent, new object[2]);
			}
			return success;
		}


		/// <summary>
		/// Runs on the UI thread after each fetch, or directly from Shown when no fetch is running.
		/// It rebuilds the name index and display lists. In new-project mode it switches to
		/// existing-project mode when a server name matched by FindMatches belongs to a project
		/// whose attributes all equal the constructor's. Radio buttons, combo contents and the
		/// reload button follow, and the refresh flag is cleared once projects exist.
		/// </summary>
		private void UpdateProjectFormElementsAndCollections()
		{

			SuppressValidation = true;
			ClearProjectCollections();
			LoadProjectNamesIntoCollection();

			if( RunEnergySimulationLib.Serialization.XRunEnergySimulationDialogXml.HasProjects(Document) == true )
			{
				if( Document.UseExistingProject == false )
				{
					string prefix;
					IOrderedEnumerable<string> matches = null;
					int exists;
					// FindMatches returns the server names that relate to ProjectName under the
					// naming convention, and each one is tested in turn.
					if (CeaNamingConvention.FindMatches(ExistingProjectNames, ProjectName, out matches, out prefix, out exists))
					{
						int displayIndex, documentIndex;
						foreach (string matchingName in matches)
							if (IsExistingProject(matchingName, out displayIndex, out documentIndex) == true)
							{
								UseExistingProject = Document.UseExistingProject = true;
								// After a refreshed fetch, the matched project's display index is
								// not written as the selection.
								if (Document.RefreshExistingProjects == false)
									Document.ExistingProjects.SelectedIndex = displayIndex;
								/**
								 * Only one project should match name and one set of attributes, but this will ask only on the first...
								 */
								break;
							}
							else ;
					}
					else ;
				}
				else ;
			}
			else ;

			ExistingProjectRadioButton.Enabled = Serialization.XRunEnergySimulationDialogXml.HasProjectsDisplayed(Document) == true;

			// Setting Checked runs the CheckedChanged handlers, which then fill the combo or
			// propose a name on their own.
			ExistingProjectRadioButton.Checked = ( ExistingProjectRadioButton.Enabled == true && Document.UseExistingProject == true );
			// Exactly one button ends up checked, and with no displayed projects the new-project
			// button is forced.
			NewProjectRadioButton.Checked = ExistingProjectRadioButton.Checked == false;

			if( ExistingProjectRadioButton.Checked == true )
			{
				LoadProjectItemsIntoComboBox();
				// A run-title fetch follows, so the run name can be made unique within the
				// selected project.
				this.Invoke(OnEnforceUniqueRunNameEvent, new object[2]);
			}
			else ;

			if (NewProjectRadioButton.Checked == true)
				ProjectNameComboBox.Text = CeaNamingConvention.UniqueNameForSet(ExistingProjectNames, ProjectName);
			else ;

			UpdateReloadExistingProjectsButton();

			if( Serialization.XRunEnergySimulationDialogXml.HasProjects(Document) == true )
				Document.RefreshExistingProjects = false;
			else ;
			
			tabControl1.Invalidate();
			SuppressValidation = false;
		}

		/// <summary>
		/// Runs on a worker thread. It fetches and parses the dialog document, then either stores
		/// it or merges it into the document already held. It then pages in missing projects and
		/// each project's missing bills. Count holds the server's total and the arrays hold what
		/// has arrived, so each page request skips what is already held. A failed, unparsable or
		/// empty page ends the paging and keeps what has arrived.
		/// </summary>
		private void CeaApiGetProjectListBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			#region InternetOptions metadata of the input parameter AccessKey
			string response = string.Empty;
			if( GetServerDocumentResponse(out response) == true )
			{
				Serialization.RunEnergySimulationDialogXml sdoc;
				if( ParseServerDocumentResponse(response, out sdoc) == true )
				{
					if( Document == null )
						Document = sdoc;
					else Serialization.XRunEnergySimulationDialogXml.Merge(Document, sdoc);
				}
				else ;
			}
			else ;
			#endregion InternetOptions metadata of the input parameter AccessKey

			if( Serialization.XRunEnergySimulationDialogXml.HasNoProjects(Document) == true ) return ;

			#region Project Xml /getProject preprocess

			// Example: with Count 250 and 100 projects held, pages are requested at skip 100, then
			// at 100 plus the first page's length, and so on until 250 are held or a page fails.
			int projectCount = Document.ExistingProjects.Count;
			int documentCount = Document.ExistingProjects.Project.Length;
			if( projectCount > documentCount )
			{
				LinkedList<Serialization.Project> projects = new LinkedList<Serialization.Project>();
				while( documentCount < projectCount )
				{
					if( GetServerExistingProjectsPageResponse(documentCount, out response) == true )
					{
						Serialization.ExistingProjects xProjects;
						if( ParseServerExistingProjectResponse(response, out xProjects) == true )
						{
							if( Serialization.XExistingProjects.HasProjects(xProjects) == true )
							{
								documentCount += xProjects.Project.Length;
								foreach( Serialization.Project xProject in xProjects.Project )
									projects.AddLast(xProject);
							}
							else break ;
						}
						else break ;
					}
					else break ;
				}
				int additionCount = projects.Count;
				int existingCount = Serialization.XExistingProjects.ProjectCount(Document.ExistingProjects);
				if( additionCount > 0 )
				{
					// The fetched pages are appended after the existing array, in the order they
					// arrived.
					Serialization.Project[] projectExpansion = new Serialization.Project[existingCount + additionCount];
					Document.ExistingProjects.Project.CopyTo(projectExpansion, 0);
					int additionIndex = existingCount;
					foreach( Serialization.Project project in projects )
						projectExpansion[additionIndex++] = project;
					Document.ExistingProjects.Project = projectExpansion;
				}
			}

			foreach( Serialization.Project project in Document.ExistingProjects.Project )
			{
				Serialization.Project p = project;

				// Same paging for each project's bills, keyed by p.Id, whenever the bill total
				// exceeds the bills held.
				if( p.UtilityData.Count > Serialization.XUtilityData.BillCount(p.UtilityData) )
				{
					documentCount = Serialization.XUtilityData.BillCount(p.UtilityData);
					LinkedList<Serialization.Bill> bills = new LinkedList<Serialization.Bill>();
					while( documentCount < p.UtilityData.Count)
					{
						if( GetServerUtilityDataPageResponse(p.Id, documentCount, out response) == true )
						{
							Serialization.UtilityData xUtilityData;
							if( ParseServerUtilityDataResponse(response, out xUtilityData) == true )
							{
								if( Serialization.XUtilityData.HasBills(xUtilityData) == true )
								{
									documentCount += xUtilityData.Bill.Length;
									foreach( Serialization.Bill b in xUtilityData.Bill )
										bills.AddLast(b);
								}
								else break ;
							}
							else break ;
						}
						else break ;
					}
					int billAdditionCount = bills.Count;
					int billExistingCount = Serialization.XUtilityData.BillCount(p.UtilityData);
					if( billAdditionCount > 0 )
					{
						Serialization.Bill[] billExpansion = new Serialization.Bill[billExistingCount + billAdditionCount];
						p.UtilityData.Bill.CopyTo(billExpansion, 0);
						int billIndex = billExistingCount;
						foreach( Serialization.Bill bill in bills )
							billExpansion[billIndex++] = bill;
						p.UtilityData.Bill = billExpansion;
					}
					
				}
			}
			#endregion Project xml /getProject preprocess
		}

		/// <summary>
		/// Created lazily with the short-timeout binding. It also serves as the string comparer for
		/// the project-name index and the run-name lookups.
		/// </summary>
		private CeaNamingConvention _naming = null;
		private CeaNamingConvention CeaNaming
		{
			get
			{
				if( null == _naming )
				{
					_naming = new CeaNamingConvention(BindingShortTimeout, ServerUrl, AccessKey);
				}
				return _naming;
			}
		}

		/// <summary>
		/// Replaced as a whole through the out parameter of GetProjectRunTitlesUniqueSet in the
		/// run-name worker. RunNameSet creates an empty set only when none has been fetched yet.
		/// </summary>
		private HashSet<string> _runNameSet = null;

		private HashSet<string> RunNameSet
		{
			get
			{
				if( _runNameSet == null )
					_runNameSet = new HashSet<string>();
				return _runNameSet;
			}
		}

		/// <summary>
		/// Run titles of the selected existing project, used both to check the run name and to
		/// propose a unique one.
		/// </summary>
		public IEnumerable<string> RunNames
		{
			get
			{
				return RunNameSet;
			}
		}

		#endregion Events

		/// <summary>
		/// Runs on the UI thread after every fetch, failed or not, so the form is always rebuilt
		/// and the combo unlocked.
		/// </summary>
		private void CeaApiGetProjectListBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			UpdateProjectFormElementsAndCollections();
			ProjectNameComboBox.Enabled = true;
			ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
			
		}

		/// <summary>
		/// The hover balloon stays suppressed until the mouse leaves, so it does not come back
		/// while the reload is starting.
		/// </summary>
		private void ReloadExistingProjectsButton_Click(object sender, EventArgs e)
		{
			SuppressReloadToolTip = true;
			ReloadExistingProjectsToolTip.Hide(ReloadExistingProjectsButton);
			FetchExistingProjectsAsync();
		}
		/// <summary>
		/// Cancel stores the values too; the two buttons differ only in the DialogResult the
		/// designer gives them.
		/// </summary>
		private void CancelRunEnergySimulationButton_Click(object sender, EventArgs e)
		{
			LoadValuesForSubmit();
		}
		private void ContinueRunEnergySimulationButton_Click(object sender, EventArgs e)
		{
			LoadValuesForSubmit();
		}

		/// <summary>
		/// The reload button counts as shown whenever it has an image, which
		/// UpdateReloadExistingProjectsButton sets or clears.
		/// </summary>
		private bool IsReloadDisplayed
		{
			get
			{
				return ReloadExistingProjectsButton.Image != null;
			}
		}

		private bool SuppressReloadToolTip { get; set; }
		/// <summary>
		/// When the caller sets this before showing the dialog, all server calls are skipped and
		/// validation returns early.
		/// </summary>
		public bool SuppressServerSync { get; set; }
		/// <summary>
		/// Balloon offset of 20 pixels to the right, relative to the hovered button.
		/// </summary>
		private static Point _ToolTipOffset = new Point(20, 0);
		/// <summary>
		/// Shows the reloading text while the fetch runs, the reload text when the button is shown,
		/// and nothing while suppressed by a click or a warning.
		/// </summary>
		private void ReloadExistingProjectsButton_MouseHover(object sender, EventArgs e)
		{
			if( SuppressReloadToolTip == true )
			{}
			else if( CeaApiGetProjectListBackgroundWorker.IsBusy == true )
				ReloadExistingProjectsToolTip.Show(RunEnergySimulationResource.ReloadingExistingProjectsToolTipText, ReloadExistingProjectsButton, _ToolTipOffset);
			else if( IsReloadDisplayed == true )
				ReloadExistingProjectsToolTip.Show(RunEnergySimulationResource.ReloadExistingProjectsToolTipText, ReloadExistingProjectsButton, _ToolTipOffset);
			else ;
		}

		private void ReloadExistingProjectsButton_MouseLeave(object sender, EventArgs e)
		{
			SuppressReloadToolTip = false;
			ReloadExistingProjectsToolTip.Hide(ReloadExistingProjectsButton);
		}

		/// <summary>
		/// Reached through Invoke from the workers. Showing the warning icon makes the reload
		/// button visible on its next update and keeps Continue disabled during validation.
		/// </summary>
		private void RunEnergySimulationDialog_OnWarningEvent(object sender, EventArgs e)
		{
			SuppressReloadToolTip = true;
			ReloadExistingProjectsToolTip.Hide(this);
			WarningImageButton.Image = RunEnergySimulationResource.warning_16;
		}

		private void HideWarning()
		{
			WarningImageButton.Image = null;
		}
		/// <summary>
		/// The warning counts as shown whenever the icon has an image.
		/// </summary>
		private bool IsWarningDisplayed
		{
			get
			{
				return WarningImageButton.Image != null;
			}
		}

		private void WarningImageButton_MouseHover(object sender, EventArgs e)
		{
			if( IsWarningDisplayed == true )
				WarningToolTip.Show(RunEnergySimulationResource.WarningToolTipText, WarningImageButton, _ToolTipOffset);
		}

		private void WarningImageButton_MouseLeave(object sender, EventArgs e)
		{
			if( IsWarningDisplayed == true )
				WarningToolTip.Hide(WarningImageButton);
		}
		
		/// <summary>
		/// Alt switches both captions to underline their hotkeys. This class never sets the format
		/// back to Hide afterwards.
		/// </summary>
		private void tabControl1_KeyDown(object sender, KeyEventArgs e)
		{
			if( e.Alt == true )
			{
				LabelTextStringFormat.HotkeyPrefix = HotkeyPrefix.Show;
				Update();
			}
			else
			{}
		}
		/// <summary>
		/// Raised through Invoke after a project selection, and starts the run-title fetch for that
		/// project.
		/// </summary>
		private void RunEnergySimulationDialog_OnEnforceUniqueRunNameEvent(object sender, EventArgs e)
		{
			FetchProjectRunNamesAndValidateAsync();
		}
		/// <summary>
		/// Runs on a worker thread for the project the document reports as last selected. When the
		/// naming convention returns that project's run titles, they replace _runNameSet, and
		/// e.Result becomes a run name unique among them. Otherwise Result stays null and the typed
		/// name is kept.
		/// </summary>
		private void CeaApiListRunsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			int lastSelectedProjectIndex =
				Serialization.XExistingProjects.GetIndexOfProjectLastSelected(Document.ExistingProjects);
			Serialization.Project project = 
				Document.ExistingProjects.DisplayedProjectList.ElementAt(lastSelectedProjectIndex);
			
			string run_name = e.Argument as string;
			if( CeaNaming.GetProjectRunTitlesUniqueSet(project.Id, out _runNameSet) )
				e.Result = CeaNamingConvention.UniqueNameForSet(_runNameSet, run_name);
		}
		public event EventHandler<EventArgs> OnEnforceUniqueRunNameEvent;
		/// <summary>
		/// Applying the proposed name fires TextChanged and validation. The text box disabled in
		/// FetchProjectRunNamesAndValidateAsync is then re-enabled and validated again, now with
		/// Enabled true.
		/// </summary>
		private void CeaApiListRunsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			string run_name = e.Result as string;
			if( string.IsNullOrWhiteSpace(run_name) == false )
				RunNameTextBox.Text = run_name;
			RunNameTextBox.Enabled = true;
			ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
		}

		#region Windows Form Designer generated code
		/// <summary>
		///  Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container owns the tooltips and is disposed together with the form.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunEnergySimulationDialog));
            System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat7 = new System.Drawing.StringFormat();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ContinueRunEnergySimulationButton = new System.Windows.Forms.Button();
            this.CancelRunEnergySimulationButton = new System.Windows.Forms.Button();
            this.InvalidCharsInNameToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CeaApiGetProjectListBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.ReloadExistingProjectsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.WarningToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CeaApiListRunsBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.tabControl1 = new System.Windows.Forms.CustomTabControl();
            this.GeneralTabPage = new System.Windows.Forms.TabPage();
            this.RunNameGroupBox = new System.Windows.Forms.BorderlessGroupBox(this.components);
            this.RunNameTextBox = new System.Windows.Forms.TextBox();
            this.GbsProjectGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ExistingProjectRadioButton = new System.Windows.Forms.RadioButton();
            this.NewProjectRadioButton = new System.Windows.Forms.RadioButton();
            this.ReloadExistingProjectsButton = new System.Windows.Forms.CustomImageButton();
            this.WarningImageButton = new System.Windows.Forms.CustomImageButton();
            this.ProjectNameGroupBox = new System.Windows.Forms.BorderlessGroupBox(this.components);
            this.ProjectNameComboBox = new System.Windows.Forms.ComboBox();
            this.OptionsTabPage = new System.Windows.Forms.TabPage();
            this.UtilityDataWeatherPeriodGroupBox = new System.Windows.Forms.GroupBox();
            this.UtilityDataWeatherPeriodComboBox = new System.Windows.Forms.ComboBox();
            this.ProjectSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.UpdateRevitModelCheckBox = new System.Windows.Forms.CheckBox();
            this.ProjectLocationTextBox = new System.Windows.Forms.TextBox();
            this.ProjectBuildingTypeTextBox = new System.Windows.Forms.TextBox();
            this.ProjectScheduleTextBox = new System.Windows.Forms.TextBox();
            this.ProjectBuildingTypeTextBoxLabel = new System.Windows.Forms.Label();
            this.ProjectScheduleTextBoxLabel = new System.Windows.Forms.Label();
            this.ProjectLocationTextBoxLabel = new System.Windows.Forms.Label();
            this.ExistingNameToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.WronglyIndexedNameToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.GeneralTabPage.SuspendLayout();
            this.RunNameGroupBox.SuspendLayout();
            this.GbsProjectGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReloadExistingProjectsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningImageButton)).BeginInit();
            this.ProjectNameGroupBox.SuspendLayout();
            this.OptionsTabPage.SuspendLayout();
            this.UtilityDataWeatherPeriodGroupBox.SuspendLayout();
            this.ProjectSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ContinueRunEnergySimulationButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CancelRunEnergySimulationButton, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ContinueRunEnergySimulationButton
            // 
            this.ContinueRunEnergySimulationButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ContinueRunEnergySimulationButton, "ContinueRunEnergySimulationButton");
            this.ContinueRunEnergySimulationButton.Name = "ContinueRunEnergySimulationButton";
            this.ContinueRunEnergySimulationButton.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.ContinueButtonText;
            this.ContinueRunEnergySimulationButton.UseVisualStyleBackColor = true;
            this.ContinueRunEnergySimulationButton.Click += new System.EventHandler(this.ContinueRunEnergySimulationButton_Click);
            // 
            // CancelRunEnergySimulationButton
            // 
            this.CancelRunEnergySimulationButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancelRunEnergySimulationButton, "CancelRunEnergySimulationButton");
            this.CancelRunEnergySimulationButton.Name = "CancelRunEnergySimulationButton";
            this.CancelRunEnergySimulationButton.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.CancelButtonText;
            this.CancelRunEnergySimulationButton.UseVisualStyleBackColor = true;
            this.CancelRunEnergySimulationButton.Click += new System.EventHandler(this.CancelRunEnergySimulationButton_Click);
            // 
            // InvalidCharsInNameToolTip
            // 
            this.InvalidCharsInNameToolTip.IsBalloon = true;
            this.InvalidCharsInNameToolTip.ToolTipTitle = global::RunEnergySimulationLib.RunEnergySimulationResource.InvalidNameTooltipTitle;
            // 
            // CeaApiGetProjectListBackgroundWorker
            // 
            this.CeaApiGetProjectListBackgroundWorker.WorkerSupportsCancellation = true;
            this.CeaApiGetProjectListBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CeaApiGetProjectListBackgroundWorker_DoWork);
            this.CeaApiGetProjectListBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CeaApiGetProjectListBackgroundWorker_RunWorkerCompleted);
            // 
            // ReloadExistingProjectsToolTip
            // 
            this.ReloadExistingProjectsToolTip.AutomaticDelay = 1000;
            // 
            // CeaApiListRunsBackgroundWorker
            // 
            this.CeaApiListRunsBackgroundWorker.WorkerSupportsCancellation = true;
            this.CeaApiListRunsBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CeaApiListRunsBackgroundWorker_DoWork);
            this.CeaApiListRunsBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CeaApiListRunsBackgroundWorker_RunWorkerCompleted);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.GeneralTabPage);
            this.tabControl1.Controls.Add(this.OptionsTabPage);
            this.tabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.tabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.tabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.tabControl1.DisplayStyleProvider.FocusColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabControl1.DisplayStyleProvider.FocusTrack = true;
            this.tabControl1.DisplayStyleProvider.HotTrack = true;
            this.tabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabControl1.DisplayStyleProvider.Opacity = 1F;
            this.tabControl1.DisplayStyleProvider.Overlap = 0;
            this.tabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.tabControl1.DisplayStyleProvider.Radius = 2;
            this.tabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.tabControl1.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.tabControl1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tabControl1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabControl1.HotTrack = true;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            // 
            // GeneralTabPage
            // 
            this.GeneralTabPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GeneralTabPage.Controls.Add(this.RunNameGroupBox);
            this.GeneralTabPage.Controls.Add(this.GbsProjectGroupBox);
            resources.ApplyResources(this.GeneralTabPage, "GeneralTabPage");
            this.GeneralTabPage.Name = "GeneralTabPage";
            this.GeneralTabPage.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.GeneralTabTitle;
            // 
            // RunNameGroupBox
            // 
            this.RunNameGroupBox.Controls.Add(this.RunNameTextBox);
            this.RunNameGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.RunNameGroupBox, "RunNameGroupBox");
            this.RunNameGroupBox.Name = "RunNameGroupBox";
            stringFormat6.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat6.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat6.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat6.Trimming = System.Drawing.StringTrimming.Character;
            this.RunNameGroupBox.StringFormat = stringFormat6;
            this.RunNameGroupBox.TabStop = false;
            // 
            // RunNameTextBox
            // 
            resources.ApplyResources(this.RunNameTextBox, "RunNameTextBox");
            this.RunNameTextBox.Name = "RunNameTextBox";
            this.RunNameTextBox.TextChanged += new System.EventHandler(this.RunNameTextBox_TextChanged);
            this.RunNameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.RunNameTextBox_Validating);
            // 
            // GbsProjectGroupBox
            // 
            this.GbsProjectGroupBox.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.GbsProjectGroupBox, "GbsProjectGroupBox");
            this.GbsProjectGroupBox.Name = "GbsProjectGroupBox";
            this.GbsProjectGroupBox.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.ExistingProjectRadioButton, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.NewProjectRadioButton, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.ReloadExistingProjectsButton, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.WarningImageButton, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.ProjectNameGroupBox, 0, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ExistingProjectRadioButton
            // 
            resources.ApplyResources(this.ExistingProjectRadioButton, "ExistingProjectRadioButton");
            this.ExistingProjectRadioButton.Name = "ExistingProjectRadioButton";
            this.ExistingProjectRadioButton.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.ExistingProjectRadioButtonText;
            this.ExistingProjectRadioButton.UseVisualStyleBackColor = true;
            this.ExistingProjectRadioButton.CheckedChanged += new System.EventHandler(this.ExistingProjectRadioButton_CheckedChanged);
            // 
            // NewProjectRadioButton
            // 
            resources.ApplyResources(this.NewProjectRadioButton, "NewProjectRadioButton");
            this.NewProjectRadioButton.Checked = true;
            this.NewProjectRadioButton.Name = "NewProjectRadioButton";
            this.NewProjectRadioButton.TabStop = true;
            this.NewProjectRadioButton.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.NewProjectRadioButtonText;
            this.NewProjectRadioButton.UseVisualStyleBackColor = true;
            this.NewProjectRadioButton.CheckedChanged += new System.EventHandler(this.NewProjectRadioButton_CheckedChanged);
            // 
            // ReloadExistingProjectsButton
            // 
            resources.ApplyResources(this.ReloadExistingProjectsButton, "ReloadExistingProjectsButton");
            this.ReloadExistingProjectsButton.BackColor = System.Drawing.Color.Transparent;
            this.ReloadExistingProjectsButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ReloadExistingProjectsButton.ErrorImage = global::RunEnergySimulationLib.RunEnergySimulationResource.update_16;
            this.ReloadExistingProjectsButton.Image = global::RunEnergySimulationLib.RunEnergySimulationResource.update_16;
            this.ReloadExistingProjectsButton.InitialImage = global::RunEnergySimulationLib.RunEnergySimulationResource.update_16;
            this.ReloadExistingProjectsButton.Name = "ReloadExistingProjectsButton";
            this.ReloadExistingProjectsButton.TabStop = false;
            this.ReloadExistingProjectsButton.Click += new System.EventHandler(this.ReloadExistingProjectsButton_Click);
            this.ReloadExistingProjectsButton.MouseLeave += new System.EventHandler(this.ReloadExistingProjectsButton_MouseLeave);
            this.ReloadExistingProjectsButton.MouseHover += new System.EventHandler(this.ReloadExistingProjectsButton_MouseHover);
            // 
            // WarningImageButton
            // 
            resources.ApplyResources(this.WarningImageButton, "WarningImageButton");
            this.WarningImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WarningImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.WarningImageButton.ErrorImage = global::RunEnergySimulationLib.RunEnergySimulationResource.warning_16;
            this.WarningImageButton.Image = global::RunEnergySimulationLib.RunEnergySimulationResource.warning_16;
            this.WarningImageButton.InitialImage = global::RunEnergySimulationLib.RunEnergySimulationResource.warning_16;
            this.WarningImageButton.Name = "WarningImageButton";
            this.WarningImageButton.TabStop = false;
            this.WarningImageButton.MouseLeave += new System.EventHandler(this.WarningImageButton_MouseLeave);
            this.WarningImageButton.MouseHover += new System.EventHandler(this.WarningImageButton_MouseHover);
            // 
            // ProjectNameGroupBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.ProjectNameGroupBox, 3);
            this.ProjectNameGroupBox.Controls.Add(this.ProjectNameComboBox);
            resources.ApplyResources(this.ProjectNameGroupBox, "ProjectNameGroupBox");
            this.ProjectNameGroupBox.Name = "ProjectNameGroupBox";
            stringFormat7.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat7.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat7.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat7.Trimming = System.Drawing.StringTrimming.Character;
            this.ProjectNameGroupBox.StringFormat = stringFormat7;
            this.ProjectNameGroupBox.TabStop = false;
            // 
            // ProjectNameComboBox
            // 
            resources.ApplyResources(this.ProjectNameComboBox, "ProjectNameComboBox");
            this.ProjectNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.ProjectNameComboBox.FormattingEnabled = true;
            this.ProjectNameComboBox.Name = "ProjectNameComboBox";
            this.ProjectNameComboBox.SelectionChangeCommitted += new System.EventHandler(this.ProjectNameComboBox_SelectionChangeCommitted);
            this.ProjectNameComboBox.TextChanged += new System.EventHandler(this.ProjectNameComboBox_TextChanged);
            this.ProjectNameComboBox.Validated += new System.EventHandler(this.ProjectNameComboBox_Validated);
            // 
            // OptionsTabPage
            // 
            this.OptionsTabPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.OptionsTabPage.Controls.Add(this.UtilityDataWeatherPeriodGroupBox);
            this.OptionsTabPage.Controls.Add(this.ProjectSettingsGroupBox);
            resources.ApplyResources(this.OptionsTabPage, "OptionsTabPage");
            this.OptionsTabPage.Name = "OptionsTabPage";
            this.OptionsTabPage.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.OptionsTabTitle;
            // 
            // UtilityDataWeatherPeriodGroupBox
            // 
            this.UtilityDataWeatherPeriodGroupBox.Controls.Add(this.UtilityDataWeatherPeriodComboBox);
            resources.ApplyResources(this.UtilityDataWeatherPeriodGroupBox, "UtilityDataWeatherPeriodGroupBox");
            this.UtilityDataWeatherPeriodGroupBox.Name = "UtilityDataWeatherPeriodGroupBox";
            this.UtilityDataWeatherPeriodGroupBox.TabStop = false;
            // 
            // UtilityDataWeatherPeriodComboBox
            // 
            this.UtilityDataWeatherPeriodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UtilityDataWeatherPeriodComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.UtilityDataWeatherPeriodComboBox, "UtilityDataWeatherPeriodComboBox");
            this.UtilityDataWeatherPeriodComboBox.Name = "UtilityDataWeatherPeriodComboBox";
            this.UtilityDataWeatherPeriodComboBox.SelectionChangeCommitted += new System.EventHandler(this.UtilityDataWeatherPeriodComboBox_SelectionChangeCommitted);
            // 
            // ProjectSettingsGroupBox
            // 
            this.ProjectSettingsGroupBox.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.ProjectSettingsGroupBox, "ProjectSettingsGroupBox");
            this.ProjectSettingsGroupBox.Name = "ProjectSettingsGroupBox";
            this.ProjectSettingsGroupBox.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.UpdateRevitModelCheckBox, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.ProjectLocationTextBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.ProjectBuildingTypeTextBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.ProjectScheduleTextBox, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.ProjectBuildingTypeTextBoxLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ProjectScheduleTextBoxLabel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.ProjectLocationTextBoxLabel, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // UpdateRevitModelCheckBox
            // 
            resources.ApplyResources(this.UpdateRevitModelCheckBox, "UpdateRevitModelCheckBox");
            this.tableLayoutPanel2.SetColumnSpan(this.UpdateRevitModelCheckBox, 2);
            this.UpdateRevitModelCheckBox.Name = "UpdateRevitModelCheckBox";
            this.UpdateRevitModelCheckBox.Text = global::RunEnergySimulationLib.RunEnergySimulationResource.UpdateRevitModelCheckBoxText;
            this.UpdateRevitModelCheckBox.UseVisualStyleBackColor = true;
            // 
            // ProjectLocationTextBox
            // 
            resources.ApplyResources(this.ProjectLocationTextBox, "ProjectLocationTextBox");
            this.ProjectLocationTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ProjectLocationTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProjectLocationTextBox.Name = "ProjectLocationTextBox";
            this.ProjectLocationTextBox.ReadOnly = true;
            // 
            // ProjectBuildingTypeTextBox
            // 
            resources.ApplyResources(this.ProjectBuildingTypeTextBox, "ProjectBuildingTypeTextBox");
            this.ProjectBuildingTypeTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ProjectBuildingTypeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProjectBuildingTypeTextBox.Name = "ProjectBuildingTypeTextBox";
            this.ProjectBuildingTypeTextBox.ReadOnly = true;
            // 
            // ProjectScheduleTextBox
            // 
            resources.ApplyResources(this.ProjectScheduleTextBox, "ProjectScheduleTextBox");
            this.ProjectScheduleTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ProjectScheduleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProjectScheduleTextBox.Name = "ProjectScheduleTextBox";
            this.ProjectScheduleTextBox.ReadOnly = true;
            // 
            // ProjectBuildingTypeTextBoxLabel
            // 
            resources.ApplyResources(this.ProjectBuildingTypeTextBoxLabel, "ProjectBuildingTypeTextBoxLabel");
            this.ProjectBuildingTypeTextBoxLabel.Name = "ProjectBuildingTypeTextBoxLabel";
            // 
            // ProjectScheduleTextBoxLabel
            // 
            resources.ApplyResources(this.ProjectScheduleTextBoxLabel, "ProjectScheduleTextBoxLabel");
            this.ProjectScheduleTextBoxLabel.Name = "ProjectScheduleTextBoxLabel";
            // 
            // ProjectLocationTextBoxLabel
            // 
            resources.ApplyResources(this.ProjectLocationTextBoxLabel, "ProjectLocationTextBoxLabel");
            this.ProjectLocationTextBoxLabel.Name = "ProjectLocationTextBoxLabel";
            // 
            // ExistingNameToolTip
            // 
            this.ExistingNameToolTip.IsBalloon = true;
            this.ExistingNameToolTip.ToolTipTitle = global::RunEnergySimulationLib.RunEnergySimulationResource.ExistingNameTooltipTitle;
            // 
            // WronglyIndexedNameToolTip
            // 
            this.WronglyIndexedNameToolTip.IsBalloon = true;
            this.WronglyIndexedNameToolTip.ToolTipTitle = global::RunEnergySimulationLib.RunEnergySimulationResource.WronglyIndexedNameToolTipTitle;
            // 
            // RunEnergySimulationDialog
            // 
            this.AcceptButton = this.ContinueRunEnergySimulationButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelRunEnergySimulationButton;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunEnergySimulationDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.RunEnergySimulationDialog_Shown);
            this.LocationChanged += new System.EventHandler(this.RunEnergySimulationDialog_LocationChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.GeneralTabPage.ResumeLayout(false);
            this.RunNameGroupBox.ResumeLayout(false);
            this.RunNameGroupBox.PerformLayout();
            this.GbsProjectGroupBox.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReloadExistingProjectsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningImageButton)).EndInit();
            this.ProjectNameGroupBox.ResumeLayout(false);
            this.OptionsTabPage.ResumeLayout(false);
            this.UtilityDataWeatherPeriodGroupBox.ResumeLayout(false);
            this.ProjectSettingsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

		}


		#endregion

	}
}
