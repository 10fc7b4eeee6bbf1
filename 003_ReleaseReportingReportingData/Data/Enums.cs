/*
 * Defines numeric codes for release installation and download progress, zip file content changes,
 * download outcomes, server categories, address kinds and order states. The explicit values tie
 * each name to a stored or serialized number, so changing a value changes what existing data
 * means.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data 
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Status on server release for any zip file.
    /// </summary>
    [DataContract]
    public enum InstallationStatusCodes
    {
        /// <summary>
        /// Numbering starts at 1, so zero, the default for an unset field of this type, has no name
        /// here.
        /// </summary>
        Any = 1,
        Started = 2,
        Finished = 3,
        Error = 4,
        StartedDownload = 5,
        FinishedDownload = 6,
        DownloadFailed = 7
    }

    [DataContract]
    public enum ZipFileContentsStatus
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Added = 1,

        [EnumMember]
        Removed = 2,

        [EnumMember]
        Changed = 3,

        [EnumMember]
        SQLReleaseFile = 4,

        [EnumMember]
        TextReleaseFile = 5,

        [EnumMember]
        Overwrite = 6
    }

    [DataContract]
    public enum DownloadStatus
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        ZipFileContentAdded = 1,

        [EnumMember]
        ZipFileContentAddedRemoved = 2,

        [EnumMember]
        DownloadDetailsExists = 3,

        [EnumMember]
        Insert = 4,
    }

    public enum ServerCategoryCodes
    {
        Primary = 1,
        Secondary = 2,
        Other = 3
    }

    public enum enAddressType
    {
        Shipment = 1,
        Invoice = 2
    }

    public enum enOrderStatusType
    {
        PrintFailed = -1,
        New = 1,
        Processing = 2,
        Printed = 3,
        Sent = 4
    }
}
