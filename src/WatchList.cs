/*
 * Loads a comma-delimited watch list file into a shared static list and looks callsigns up in it.
 * OpenWatchListFile fills WatchListRecords.WatchlistRecords, and both search methods read that
 * list, so loading must come first. Lookups compare Call with case-sensitive equality and take the
 * first match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZalleDor
{
    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            var directoryName = MainWorker.userPathSettings;
            // The folder is derived from the user settings path by swapping one path segment; if
            // it does not exist, the method returns and the current list stays as it was.
            directoryName = directoryName.Replace("MN-QSO-Party-OutOfState", "ACLog");
            if (ApplicationPath.DirectoryExists(directoryName) == false)
                return;

            var filename = directoryName + "\\WatchList.txt";
            try
            {
                // Clearing first makes a reload replace the entries instead of appending; with no
                // file, the list ends empty.
                WatchListRecords.WatchlistRecords.Clear();

                if (ApplicationPath.FileExists(filename))
                {
                    string[] data = FileFunctions.ReadAsciiFile(filename, true);
                    foreach (string s in data)
                    {
                        VariablesWatchListRecords vwlr = new VariablesWatchListRecords();
                        List<string> tokens = StringFunctions.ParseCommaDelimitedData(s);
                        // Each line needs at least two fields; a shorter line throws, and the
                        // catch below stops the load, keeping the lines already added.
                        vwlr.Call = tokens[0];
                        vwlr.Description = tokens[1];
                        WatchListRecords.WatchlistRecords.Add(vwlr);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        public static string SearchWatchList(string Callsign)
        {
            // With no match this empty string is returned, the same as a match whose description
            // is empty.
            string desc = "";
            VariablesWatchListRecords vq;
            vq = WatchListRecords.WatchlistRecords.Find(
               delegate (VariablesWatchListRecords bk)
               {
                   return bk.Call == Callsign;
               }
            );
            if (vq != null)
                desc = vq.Description;

            return desc;
        }
        public static bool SearchWatchListBool(string Callsign)
        {
            try
            {
                VariablesWatchListRecords vq;
                vq = WatchListRecords.WatchlistRecords.Find(
                   delegate (VariablesWatchListRecords bk)
                   {
                       return bk.Call == Callsign;
                   }
                );
                if (vq != null)
                    return true;
                else return false;
            }
            catch
            {
                // Any exception during the search is reported as not found.
                return false;
            }
        }

    }


    public class WatchListRecords
    {
        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();
    }

    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }
    public class DXSpotsListACLog
    {
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    }

}
