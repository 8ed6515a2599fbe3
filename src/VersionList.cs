/*
 * Maps an XML list of version entries onto objects through XmlSerializer attributes and answers
 * two queries over it: the newest entry for a component, and the joined release notes of entries
 * newer than a given version. The "str" attribute carries the version text, which the setter
 * parses into AppVersion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace Garvevia { [XmlType(TypeName = "Version")]
    public class MyVersion
    {
        [XmlText()]
        public string WhatsNew { get; set; }

        [XmlElement("Component")]
        public string Component { get; set; }

        [XmlElement("File")]
        public string File { get; set; }

        [XmlElement("Options")]
        public string Options { get; set; }
        [XmlAttribute("str")]
        public string AppVersionStr { get { return AppVersion.ToString(); } set { AppVersion = new Version(value); } }

        [XmlIgnore]
        public Version AppVersion { get; set; }
        public MyVersion() {}
    }
    [XmlRoot("Versions")]
    public class VersionList: List<MyVersion> {   [XmlIgnore]        public string url;
        public VersionList() {}
        public VersionList(IEnumerable<MyVersion> collection): base(collection) {}
        /// <summary>
        /// A null component matches entries with no Component element. Aggregate keeps the higher
        /// version of each pair, and on a tie keeps the later entry. It throws when nothing
        /// matches.
        /// </summary>
        public MyVersion Newest(string component = null) { return this.Where(v => v.Component == component).Aggregate((v1, v2) => v1.AppVersion.CompareTo(v2.AppVersion)> 0 ? v1 : v2); }
        public string GetWhatsNew(Version currentVersion, string component = null) { 
            var s = new StringBuilder();
            // Equal versions are excluded. Notes come out in list order, not version order.
            var l = new VersionList(this.Where(v => v.Component == component && v.AppVersion.CompareTo(currentVersion) > 0));
            foreach (var v in l) s.AppendLine(v.WhatsNew);
            return s.ToString();
        }}
}
