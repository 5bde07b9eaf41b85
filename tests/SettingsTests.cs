/*
 * Checks the settings store, the recent-reports list and the event bus, all of them objects shared
 * by the whole process. SettingsData is saved to a file and loaded back through a second instance.
 * MruManager is filled past its limit and then reloaded from the settings with InitOnAppStart.
 * EventAggregator is checked to hand out one event object per type and to deliver a publish to a
 * subscriber.
 */
using System;
using System.IO;
using System.Linq;
using Vector.ReportViewer.UI.MruManagement;
using Vector.ReportViewer.Utilities.PersistentStorage;
using Vector.ReportViewer.Utilities.PubSubEvents;
using Xunit;

// The tests share the process-wide singletons and settings.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vector.ReportViewer.Tests
{
    public class SettingsTests
    {
        private const EnumSettingsOwner Owner = EnumSettingsOwner.ReportDbViewerApplication;

        [Fact]
        public void ValueIsSavedAndReadBackFromTheFile()
        {
            // A file of its own, so that the user's settings stay as they are.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var data = new SettingsData(path);
            data.SetValue(Owner, SettingsKeys.LanguageUsed, "de");
            data.SetValue(Owner, SettingsKeys.KeepProcessAlive, true);
            data.Save();

            var fresh = new SettingsData(path);
            // The file is deleted before the reads, so the asserts show that the values were
            // loaded when the new instance was built.
            File.Delete(path);
            Assert.Equal("de", fresh.GetValue(Owner, SettingsKeys.LanguageUsed, "en"));
            Assert.True(fresh.GetValue(Owner, SettingsKeys.KeepProcessAlive, false));
            // The third argument is the value given back when the key is missing.
            Assert.Equal("none", fresh.GetValue(Owner, "MissingKey", "none"));
        }

        [Fact]
        public void RecentReportsAreNewestFirstUniqueAndLimited()
        {
            var mru = MruManager.Instance;
            // Adds MaxEntries + 1 distinct paths, one more than the list holds, so r0 is pushed
            // out, and so is any entry left by other tests.
            for (int i = 0; i <= MruManager.MaxEntries; i++)
            {
                mru.AddFileToMruList(@"C:\Reports\r" + i + ".xml", "Report " + i);
            }
            // Same file as r5 in other letter case: the list is expected to hold it only once, at
            // the front, with the new title.
            mru.AddFileToMruList(@"c:\reports\R5.XML", "Report 5 again");

            Assert.Equal(MruManager.MaxEntries, mru.MruList.Count);
            Assert.Equal("Report 5 again", mru.MruList[0].Title);
            Assert.Equal(@"C:\Reports\r" + MruManager.MaxEntries + ".xml", mru.MruList[1].FilePath);
            Assert.Single(mru.MruList, entry => entry.FilePath.ToLower() == @"c:\reports\r5.xml");
            Assert.DoesNotContain(mru.MruList, entry => entry.FilePath == @"C:\Reports\r0.xml");

            // Read back from the settings, as at the next start.
            var before = mru.MruList.Select(entry => entry.FilePath + entry.Title).ToList();
            // Reloading from the settings must give back the same paths and titles in the same
            // order.
            mru.InitOnAppStart();
            Assert.Equal(before, mru.MruList.Select(entry => entry.FilePath + entry.Title));
        }

        [Fact]
        public void EventBusDeliversToSubscribers()
        {
            Assert.Same(EventAggregator.Instance.GetEvent<OpenReportEvent>(), EventAggregator.Instance.GetEvent<OpenReportEvent>());

            string received = null;
            EventAggregator.Instance.GetEvent<ExitEvent>().Subscribe(arg => received = arg);
            EventAggregator.Instance.GetEvent<ExitEvent>().Publish("bye");
            Assert.Equal("bye", received);
        }
    }
}
