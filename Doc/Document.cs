using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Vector.ReportViewer.Doc
{
    /// <summary>
    /// A test report loaded from a report file.
    /// </summary>
    public class Document : IDisposable
    {
        /// <summary>
        /// The report version this Document reads.
        /// </summary>
        public const int SupportedVersion = 2;

        private readonly List<ReportElement> mElements;

        /// <summary>
        /// Loads the report file at <paramref name="filePath"/>.
        /// </summary>
        /// <param name="filePath">Path of the report file.</param>
        /// <exception cref="EmptyDocumentException">The file is empty.</exception>
        /// <exception cref="MissingMigrationReportException">The report is older and no migration exists.</exception>
        /// <exception cref="CannotMigrateReadonlyReportException">The report is older and the file is read-only.</exception>
        /// <exception cref="IncompatibleReportException">The report is newer than <see cref="SupportedVersion"/>.</exception>
        /// <exception cref="InvalidReportException">The file is no test report.</exception>
        public Document(string filePath)
        {
            FilePath = filePath;

            var fileInfo = new FileInfo(filePath);
            if (fileInfo.Length == 0)
            {
                throw new EmptyDocumentException(string.Format("The report '{0}' is empty.", filePath));
            }

            XDocument xml;
            try
            {
                xml = XDocument.Load(filePath);
            }
            catch (XmlException e)
            {
                throw new InvalidReportException(string.Format("The report '{0}' is not well-formed XML.", filePath), e);
            }

            XElement root = xml.Root;
            int version;
            if (root.Name.LocalName != "testreport"
                || !int.TryParse((string)root.Attribute("version"), NumberStyles.Integer, CultureInfo.InvariantCulture, out version))
            {
                throw new InvalidReportException(string.Format("The file '{0}' is not a test report.", filePath));
            }

            if (version > SupportedVersion)
            {
                throw new IncompatibleReportException(
                    string.Format("The report '{0}' has version {1}, newer than version {2}.", filePath, version, SupportedVersion), version);
            }
            if (version < SupportedVersion)
            {
                if (fileInfo.IsReadOnly)
                {
                    throw new CannotMigrateReadonlyReportException(
                        string.Format("The report '{0}' has version {1} and cannot be migrated because it is read-only.", filePath, version), version);
                }
                throw new MissingMigrationReportException(
                    string.Format("The report '{0}' has version {1}, for which no migration exists.", filePath, version), version);
            }

            TestReportTitle = (string)root.Attribute("title") ?? string.Empty;
            mElements = root.Descendants().Select(e => new ReportElement(
                e.Name.LocalName,
                (string)e.Attribute("id") ?? string.Empty,
                (string)e.Attribute("title") ?? string.Empty,
                (string)e.Attribute("verdict") ?? string.Empty)).ToList();
            Elements = mElements.AsReadOnly();
        }

        /// <summary>
        /// The path the report was loaded from, as given to the constructor.
        /// </summary>
        public string FilePath { get; }

        /// <summary>
        /// The title of the report, or an empty string when it has none.
        /// </summary>
        public string TestReportTitle { get; }

        /// <summary>
        /// Every element below the report root, flattened in document order.
        /// </summary>
        public IReadOnlyList<ReportElement> Elements { get; }

        /// <summary>
        /// Releases the loaded report elements.
        /// </summary>
        public void Dispose()
        {
            mElements.Clear();
        }
    }
}
