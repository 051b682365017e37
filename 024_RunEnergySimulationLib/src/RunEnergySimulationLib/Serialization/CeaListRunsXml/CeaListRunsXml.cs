/*
 * Shape of the XML run-list reply: an EAM root holding repeated Run elements whose attributes
 * carry id, title, date added, user and status, with the field defaults kept when an attribute is
 * absent.
 */
using System;
using System.Xml.Serialization;

namespace RunEnergySimulationLib.Serialization.CeaListRunsXml {
    public class EAM {
        [XmlElement]
        public Run[] Run = new Run[0];
    }
    public class Run {
        [XmlAttribute]
        public int id = -1;
        [XmlAttribute]
        public string title = String.Empty;
        [XmlAttribute]
        public string dateadded = String.Empty;
        [XmlAttribute]
        public string user = String.Empty;
        [XmlAttribute]
        public string status = String.Empty;
    }
}
