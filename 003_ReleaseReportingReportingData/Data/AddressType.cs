/*
 * Names an address type and pairs it with an integer type code.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class AddressType 
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int TypeCode { get; set; }
    }
}
