/*
 * Holds the per-user settings folder path, built from the roaming application-data folder.
 */
using System;

namespace ZalleDor
{
    public static class MainWorker
    {
        public static string userPathSettings = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\MN-QSO-Party-OutOfState";
    }
}
