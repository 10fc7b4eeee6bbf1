/*
 * Records a version number for a client; inside this namespace the name Version binds to this
 * class ahead of System.Version.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Version 
    {
        public int Id { get; set; }
        public string VersionNumber { get; set; }
        public DateTime LastModified { get; set; }
        public int ClientId { get; set; }
        public string ClientName { get; set; }
        public int VersionTypeId { get; set; }
    }
}
