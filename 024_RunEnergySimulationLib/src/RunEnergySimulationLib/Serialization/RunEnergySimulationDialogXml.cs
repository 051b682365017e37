/*
 * XmlSerializer model of the run energy simulation dialog's state: the dialog document with its
 * flags and run name, and the existing projects, each with location, weather station, building
 * type, schedule and utility bills. Values of -1, NaN or Guid.Empty mark a field as not set, and
 * XmlIgnore fields hold in-memory display lists and nodes that are never written. The extension
 * classes add counts that treat null as empty, a merge that takes a newer document's timestamp,
 * culture and project list, and lookups that recover the last selected project or bill and cache
 * it in SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RunEnergySimulationLib.Serialization {
    public class RunEnergySimulationDialogXml {
        [System.Xml.Serialization.XmlAttribute]
        public long utc = 0L;
        [System.Xml.Serialization.XmlAttribute]
        public string culture = String.Empty;
        [System.Xml.Serialization.XmlAttribute]
        public bool UseExistingProject = false;
        [System.Xml.Serialization.XmlAttribute]
        public bool RefreshExistingProjects = false;

        // no attributes
        [System.Xml.Serialization.XmlElement]
        public string RunName = String.Empty;
        [System.Xml.Serialization.XmlElement]
        public ExistingProjects ExistingProjects = new ExistingProjects();
    }

    // to be used only in RunEnergySimulationDialog application, as an extention only visible in the designated namespace,
    // it is not available for other usages such as CEA API.
    public static class XRunEnergySimulationDialogXml {
        /// <summary>
        /// A null document, null ExistingProjects or null array each count as zero, so for a null
        /// document HasProjects is false and HasNoProjects is true.
        /// </summary>
        public static int ExistingProjectsCount(this RunEnergySimulationDialogXml doc) {
            return (doc != null && doc.ExistingProjects != null && doc.ExistingProjects.Project != null) ? doc.ExistingProjects.Project.Length : 0;
        }
        public static bool HasProjects(this RunEnergySimulationDialogXml doc) {
            return ExistingProjectsCount(doc) > 0;
        }
        public static bool HasNoProjects(this RunEnergySimulationDialogXml doc) {
            return ExistingProjectsCount(doc) == 0;
        }

        /// <summary>
        /// DisplayedProjectList is never serialized, so right after deserialization it is null and
        /// this count is 0 until something fills the list.
        /// </summary>
        public static int DisplayedProjectsCount(this RunEnergySimulationDialogXml doc) {
            return (doc != null && doc.ExistingProjects != null && doc.ExistingProjects.DisplayedProjectList != null) ? doc.ExistingProjects.DisplayedProjectList.Count : 0;
        }
        public static bool HasProjectsDisplayed(this RunEnergySimulationDialogXml doc) {
            return DisplayedProjectsCount(doc) > 0;
        }
        public static bool HasNoProjectsDisplayed(this RunEnergySimulationDialogXml doc) {
            return DisplayedProjectsCount(doc) == 0;
        }

        /// <summary>
        /// Both arguments must be non-null, since their fields are read directly. RunName and
        /// RefreshExistingProjects keep the values already in mergedResult, the project list comes
        /// from docToMerge, and UseExistingProject survives only if the merged list is non-empty.
        /// </summary>
        public static void Merge(this RunEnergySimulationDialogXml mergedResult, RunEnergySimulationDialogXml docToMerge) {
            mergedResult.utc = docToMerge.utc;
            mergedResult.culture = docToMerge.culture;
            if (mergedResult.ExistingProjects == null)
                mergedResult.ExistingProjects = new ExistingProjects();
            mergedResult.ExistingProjects.Merge(docToMerge.ExistingProjects);
            // If projects were user-created, no change. Otherwise keep it false regardless of User's selection.
            mergedResult.UseExistingProject = mergedResult.ExistingProjects.ProjectCount() > 0 ? mergedResult.UseExistingProject : false;
        }
    }

    public class ExistingProjects {
        [System.Xml.Serialization.XmlIgnore]
        public LinkedList<Project> DisplayedProjectList = null;
        [System.Xml.Serialization.XmlAttribute]
        public int Count = -1;
        /// <summary>
        /// -1 means nothing is explicitly selected, which makes GetIndexOfProjectLastSelected fall
        /// back to LastUsedProjectId.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public int SelectedIndex = -1;
        [System.Xml.Serialization.XmlAttribute]
        public int LastUsedProjectId = -1;

        [System.Xml.Serialization.XmlElement]
        public Project[] Project = new Project[0];
    }

    public static class XExistingProjects {
        public static int ProjectCount(this ExistingProjects doc) {
            return (doc != null && doc.Project != null) ? doc.Project.Length : 0;
        }
        public static bool HasProjects(this ExistingProjects doc) {
            return ProjectCount(doc) > 0;
        }
        public static bool HasNoProjects(this ExistingProjects doc) {
            return ProjectCount(doc) == 0;
        }
        /// <summary>
        /// data must be non-null. An explicit SelectedIndex of 0 or more is returned as is.
        /// Otherwise the project whose Id equals a positive LastUsedProjectId supplies its Index
        /// field, not its array position, and that value is also stored in SelectedIndex so later
        /// calls return it directly. Example: SelectedIndex -1, LastUsedProjectId 42 and a project
        /// with Id 42 and Index 3 give 3; with no such project, or a non-positive Index, the result
        /// is 0 and SelectedIndex stays -1.
        /// </summary>
        public static int GetIndexOfProjectLastSelected(this ExistingProjects data) {
            int index = Math.Max(data.SelectedIndex, 0);
            if (data.SelectedIndex < 0) // not explicitly selected
                if (data.LastUsedProjectId > 0) // existing project selected before (both by CEA and this tool).
                    if (data.Project != null)
                        foreach (var p in data.Project)
                            if (p.Id == data.LastUsedProjectId) {
                                if (p.Index > 0)
                                    data.SelectedIndex = index = p.Index;
                                break;
                            }
            return index;
        }
        /// <summary>
        /// Returns the array position, unlike GetIndexOfProjectLastSelected, which returns the
        /// Index field. The loop does not stop at the first hit, so with duplicate Ids the last
        /// position wins; -1 and false mean no match or a null array.
        /// </summary>
        public static bool FindProjectById(this ExistingProjects data, int givenId, out int index) {
            index = -1;
            if (data.Project != null)
                // linear search but the size of list is small enough.
                for (int i = 0, count = data.Project.Length; i < count; i++)
                    if (data.Project[i].Id == givenId)
                        index = i;
            return index >= 0;
        }

        /// <summary>
        /// SelectedIndex is reset so the next lookup re-derives the selection from
        /// LastUsedProjectId. An empty incoming set clears the projects but leaves
        /// LastUsedProjectId and Count as they were; otherwise the incoming array is assigned, not
        /// copied, so both objects share it. DisplayedProjectList is not touched.
        /// </summary>
        public static void Merge(this ExistingProjects mergedResult, ExistingProjects docToMerge) {
            mergedResult.SelectedIndex = -1; // defaults or reset any program-user-generated value (which is set -1 when it is used).
            if (docToMerge.HasNoProjects()) {
                mergedResult.Project = new Project[0];
            } else {
                mergedResult.LastUsedProjectId = docToMerge.LastUsedProjectId;
                mergedResult.Project = docToMerge.Project;
                mergedResult.Count = docToMerge.Count;
            }
        }
    }

    /// <summary>
    /// ToString returns Title, so converting a project to text shows its title.
    /// </summary>
    public class Project {
        public override string ToString() {
            return this.Title;
        }

        [System.Xml.Serialization.XmlIgnore]
        public Object LinkedListNode = null;
        /// <summary>
        /// GetIndexOfProjectLastSelected accepts this value only when it is positive.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public int Index = -1;
        [System.Xml.Serialization.XmlAttribute]
        public int Id = 0;

        [System.Xml.Serialization.XmlElement]
        public string Title = String.Empty;
        [System.Xml.Serialization.XmlElement]
        public Location Location = new Location();
        [System.Xml.Serialization.XmlElement]
        public WeatherStation WeatherStation = new WeatherStation();
        [System.Xml.Serialization.XmlElement]
        public BuildingType BuildingType = new BuildingType();
        [System.Xml.Serialization.XmlElement]
        public Schedule Schedule = new Schedule();
        [System.Xml.Serialization.XmlElement]
        public UtilityData UtilityData = new UtilityData();
    }

    public class Location {
        [System.Xml.Serialization.XmlAttribute]
        public double Latitude = double.NaN;
        [System.Xml.Serialization.XmlAttribute]
        public double Longitude = double.NaN;

        [System.Xml.Serialization.XmlElement]
        public string City = String.Empty;
        [System.Xml.Serialization.XmlElement]
        public string State = String.Empty;
    }

    public class WeatherStation {
        [System.Xml.Serialization.XmlAttribute]
        public int Id = -1;
        [System.Xml.Serialization.XmlAttribute]
        public int DataYear = -1;
    }

    public class BuildingType {
        [System.Xml.Serialization.XmlAttribute]
        public int Id = -1;

        /// <summary>
        /// XmlText makes LocalizedName the element's text content, while Id stays an attribute on
        /// the same element.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string LocalizedName = String.Empty;
    }

    public class Schedule {
        [System.Xml.Serialization.XmlAttribute]
        public int Id = -1;

        [System.Xml.Serialization.XmlText]
        public string LocalizedName = String.Empty;
    }

    public class UtilityData {
        [System.Xml.Serialization.XmlIgnore]
        public LinkedList<Bill> DisplayedBillList = null;
        [System.Xml.Serialization.XmlAttribute]
        public int Count = -1;
        [System.Xml.Serialization.XmlAttribute]
        public int SelectedIndex = -1;
        /// <summary>
        /// Guid.Empty means no bill was used before, and GetIndexOfBillLastSelected then skips its
        /// search.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public Guid LastUsedBillId = Guid.Empty;

        [System.Xml.Serialization.XmlElement]
        public Bill[] Bill = new Bill[0];
    }

    public static class XUtilityData {
        public static int DisplayedBillCount(this UtilityData doc) {
            return (doc != null && doc.DisplayedBillList != null) ? doc.DisplayedBillList.Count : 0;
        }
        public static int BillCount(this UtilityData doc) {
            return (doc != null && doc.Bill != null) ? doc.Bill.Length : 0;
        }
        public static bool HasBills(this UtilityData doc) {
            return BillCount(doc) > 0;
        }
        public static bool HasBillsDisplayed(this UtilityData doc) {
            return DisplayedBillCount(doc) > 0;
        }
        public static bool HasNoBills(this UtilityData doc) {
            return BillCount(doc) == 0;
        }
        public static bool HasNoBillsDisplayed(this UtilityData doc) {
            return DisplayedBillCount(doc) == 0;
        }
        /// <summary>
        /// Works like GetIndexOfProjectLastSelected but returns the one-based array position of the
        /// bill whose Id equals LastUsedBillId rather than its Index field: a match at Bill[0]
        /// gives 1, which is also stored in SelectedIndex. An explicit SelectedIndex of 0 or more
        /// is returned unchanged, and no match gives 0.
        /// </summary>
        public static int GetIndexOfBillLastSelected(this UtilityData data) {
            int index = Math.Max(data.SelectedIndex, 0);
            if (data.SelectedIndex < 0) // not explicitly selected
                if (data.LastUsedBillId != Guid.Empty) // existing Bill selected before (both by CEA and this tool).
                    if (data.Bill != null)
                        for (int i = 0, count = data.Bill.Length; i < count; i++)
                            if (data.Bill[i].Id == data.LastUsedBillId) {
                                data.SelectedIndex = index = i + 1;
                                break;
                            }
            return index;
        }
    }

    /// <summary>
    /// ToString returns Name, so converting a bill to text shows its name.
    /// </summary>
    public class Bill {
        public override string ToString() {
            return this.Name;
        }

        [System.Xml.Serialization.XmlIgnore]
        public Object LinkedListNode = null;
        [System.Xml.Serialization.XmlAttribute]
        public int Index = -1;
        [System.Xml.Serialization.XmlAttribute]
        public Guid Id = Guid.Empty;

        [System.Xml.Serialization.XmlElement]
        public string Name = String.Empty;
    }
}
