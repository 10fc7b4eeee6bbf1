/*
 * Holds one line of an order; Price is nullable, so a line may carry no price.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class OrderItems
    {
        public int Id { get; set; }
        public int OrderId { get; set; }
        public int Quantity { get; set; }
        public decimal? Price { get; set; }
        public string Currency { get; set; }
        public string ItemName { get; set; }
    }
}
