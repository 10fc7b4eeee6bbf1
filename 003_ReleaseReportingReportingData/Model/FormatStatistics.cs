using System;

namespace Melrania.ReleaseReporting.ReportingData.Model
{
	#region File Statistics
	/// <summary>
	/// Class for getting individual Format statistics
	/// </summary>
	public class FormatStatistics
    {
        /// <summary>
        /// The returned Id of the FormatStats from the SP
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// This Corresponds to the Id of the parent's RowNumber
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// This Id corresponds to the Concat format name ex. '10011|2|2|27|PC|K'
        /// 10011 = Size Id
        /// 2 = parent ht size id
        /// 2 = ht Size Id
        /// 27 = isPC, IsRegPrice, IsLargeFdp, IsSmallFdp and Isgroup
        /// PC = ISBN Bar
        /// K = Plaque Color
        /// </summary>
        public int FormatHtId { get; set; }

        /// <summary>
        /// Formatted Name for Format
        /// </summary>
        public string FormatName { get; set; }

        /// <summary>
        /// Total number of prints with this format
        /// </summary>
        public int TotalPrints { get; set; }

        /// <summary>
        /// Last time file was updated
        /// </summary>
        public DateTime LastUpdated { get; set; }
    }
	#endregion
}
