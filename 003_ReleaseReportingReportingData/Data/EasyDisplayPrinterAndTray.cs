/*
 * One printer and tray row for a store and server, kept in public fields. The bool flags are
 * independent, and nothing here stops several of them from being true at once.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class EasyDisplayPrinterAndTray
    {
        public int Id;
        public string StoreName;
        public string ServerName;
        public string Name;
        public string Driver;
        public string Port;
        public string Location;
        public string ColorInfo;
        public bool IsDefault;
        public bool IsInstalled;
        public bool IsHidden;
        public bool IsServerPrinter;
        public bool IsLocalPrinter;
        public bool IsPdfPrinter;
        public string HostName;
        public DateTime LastUpdated;
        public bool IsVirtual;
        public string TrayName;
        /// <summary>
        /// Tray name and an option name recorded next to the printer.
        /// </summary>
        public string PsfOptionName;
    }
}
