/*
 * Tests loading and looking up the watch list using throwaway folders under the temp directory.
 * MakeFolders sets the shared static MainWorker.userPathSettings, so each test must call it before
 * OpenWatchListFile. The tests write WatchList.txt into an ACLog folder beside that settings
 * folder and expect it to load from there.
 */
using System;
using System.IO;
using Xunit;

namespace ZalleDor.Tests
{
    public class WatchListTests
    {
        // Makes <temp>\ACLog and points the settings path at its sibling; returns the list's file.
        private static string MakeFolders()
        {
            // A fresh GUID folder keeps each test's files apart from other runs.
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(root, "ACLog"));
            MainWorker.userPathSettings = Path.Combine(root, "MN-QSO-Party-OutOfState");
            return Path.Combine(root, "ACLog", "WatchList.txt");
        }

        [Fact]
        public void LoadsListAndLooksCallsUp()
        {
            // The blank line should be skipped, and the quoted comma should stay inside one field,
            // which gives two records.
            File.WriteAllText(MakeFolders(), "K1ABC,Club station\n\nW0XYZ,\"Smith, John\"\n");
            WatchList.OpenWatchListFile();

            Assert.Equal(2, WatchListRecords.WatchlistRecords.Count);
            Assert.Equal("Smith, John", WatchList.SearchWatchList("W0XYZ"));
            Assert.True(WatchList.SearchWatchListBool("K1ABC"));
            Assert.Equal("", WatchList.SearchWatchList("N0NE"));
            Assert.False(WatchList.SearchWatchListBool("N0NE"));
            // Lookups are expected to be case-sensitive, so lowercase k1abc is not found.
            Assert.False(WatchList.SearchWatchListBool("k1abc"));
        }

        [Fact]
        public void ReloadRules()
        {
            string file = MakeFolders();
            string settings = MainWorker.userPathSettings;
            File.WriteAllText(file, "K1ABC,First\n");
            WatchList.OpenWatchListFile();
            File.WriteAllText(file, "W0XYZ,Second\n");
            WatchList.OpenWatchListFile();
            // A reload should replace the earlier records rather than add to them.
            Assert.False(WatchList.SearchWatchListBool("K1ABC"));
            Assert.Equal("Second", WatchList.SearchWatchList("W0XYZ"));

            // No WatchList.txt exists beside this new settings path, and the reload is expected to
            // keep the previous records.
            MainWorker.userPathSettings = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "MN-QSO-Party-OutOfState");
            WatchList.OpenWatchListFile();
            Assert.Equal("Second", WatchList.SearchWatchList("W0XYZ"));

            MainWorker.userPathSettings = settings;
            // Once the file is deleted under the original path, a reload is expected to empty the
            // list.
            File.Delete(file);
            WatchList.OpenWatchListFile();
            Assert.Empty(WatchListRecords.WatchlistRecords);
        }

        [Fact]
        public void LoTWCheckAnswersFalse()
        {
            // Expects false for this call when no LoTW user data has been prepared.
            Assert.False(LoTWUsers.CheckIfInList("K1ABC"));
        }
    }
}
