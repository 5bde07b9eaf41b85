/*
 * Checks that Document loads a test report XML file into its path, title and flat list of
 * elements, and that each kind of bad file throws its own exception type. Each test instance
 * writes its files into a folder under the temp path named by a new GUID. The constructor creates
 * that folder and Dispose, which xUnit calls after every test, deletes it, so no test sees another
 * test's files.
 */
using System;
using System.IO;
using System.Linq;
using Vector.ReportViewer.Doc;
using Xunit;

namespace Vector.ReportViewer.Tests
{
    public class DocumentTests : IDisposable
    {
        private readonly string mFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public DocumentTests()
        {
            Directory.CreateDirectory(mFolder);
        }

        public void Dispose()
        {
            foreach (var file in Directory.GetFiles(mFolder))
            {
                // Read-only files are made writable first, since a recursive Directory.Delete
                // fails on a read-only file, and one test leaves such a file behind.
                new FileInfo(file).IsReadOnly = false;
            }
            Directory.Delete(mFolder, true);
        }

        private string Write(string name, string content)
        {
            string path = Path.Combine(mFolder, name);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// Builds the smallest report, a testreport root with the given version attribute and one
        /// testmodule, so that only the version differs between the failing cases.
        /// </summary>
        private static string Report(string version)
        {
            return "<testreport version=\"" + version + "\" title=\"Bench\"><testmodule id=\"1\"/></testreport>";
        }

        [Fact]
        public void GoodReportGivesTitlePathAndElementsInOrder()
        {
            string path = Write("good.xml",
                "<testreport version=\"2\" title=\"Bench run 14\">" +
                "<testmodule id=\"1\" title=\"Engine\"><testcase id=\"2\" title=\"Cold start\" verdict=\"pass\"/></testmodule>" +
                "<testmodule id=\"3\"><testcase id=\"4\" title=\"Idle\" verdict=\"fail\"/></testmodule>" +
                "</testreport>");

            using (var document = new Document(path))
            {
                Assert.Equal(path, document.FilePath);
                Assert.Equal("Bench run 14", document.TestReportTitle);
                // Elements come in document order, each module before its cases, and a missing
                // title or verdict is expected as an empty string, as the second module shows with
                // "testmodule|3||".
                Assert.Equal(
                    new[] { "testmodule|1|Engine|", "testcase|2|Cold start|pass", "testmodule|3||", "testcase|4|Idle|fail" },
                    document.Elements.Select(e => e.Name + "|" + e.Id + "|" + e.Title + "|" + e.Verdict));
            }
        }

        [Fact]
        public void BadReportsThrowTheMatchingException()
        {
            // Empty file, malformed XML, the wrong root name and a version that is not a number
            // are the failing cases here; version 2 is the one the good report above loads.
            Assert.Throws<EmptyDocumentException>(() => new Document(Write("empty.xml", "")));
            Assert.Throws<InvalidReportException>(() => new Document(Write("notxml.xml", "no <xml")));
            Assert.Throws<InvalidReportException>(() => new Document(Write("root.xml", "<report version=\"2\"/>")));
            Assert.Throws<InvalidReportException>(() => new Document(Write("noversion.xml", Report("two"))));

            // Version 3 is above the version 2 that loads; the exception carries that number and
            // names the file in its message.
            var newer = Assert.Throws<IncompatibleReportException>(() => new Document(Write("newer.xml", Report("3"))));
            Assert.Equal(3, newer.CANoeSourceVersion);
            Assert.Contains("newer.xml", newer.Message);

            var older = Assert.Throws<MissingMigrationReportException>(() => new Document(Write("older.xml", Report("1"))));
            Assert.Equal(1, older.CANoeSourceVersion);

            // The same version 1 content as older.xml, once read-only, gives a different exception
            // than the writable file, so the read-only state decides between the two.
            string readOnly = Write("readonly.xml", Report("1"));
            new FileInfo(readOnly).IsReadOnly = true;
            Assert.Throws<CannotMigrateReadonlyReportException>(() => new Document(readOnly));
        }
    }
}
