using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Vector.ReportViewer.SupportProvider
{
    /// <summary>
    /// The files that the support assistant collects, written as SupportInfo.xml.
    /// </summary>
    public class SupportInfo
    {
        /// <summary>
        /// Gets or sets the file of the user's settings.
        /// </summary>
        public string UserSettingsFile { get; set; }

        /// <summary>
        /// Gets or sets the file of the machine-wide settings.
        /// </summary>
        public string GlobalSettingsFile { get; set; }

        /// <summary>
        /// Gets or sets the file that describes a crash, if any.
        /// </summary>
        public string AssertionFile { get; set; }

        /// <summary>
        /// Gets the log files.
        /// </summary>
        public List<string> SysinfoFiles { get; } = new List<string>();

        /// <summary>
        /// Gets the open reports and their settings files.
        /// </summary>
        public List<string> ReportFiles { get; } = new List<string>();

        /// <summary>
        /// Writes the information to the file as XML.
        /// </summary>
        public void Serialize(string path)
        {
            using (var writer = new StreamWriter(path))
            {
                new XmlSerializer(typeof(SupportInfo)).Serialize(writer, this);
            }
        }
    }
}
