/*
 * A message with the product codes for one region, carrying a new correlation Guid for each
 * instance.
 */
using MassTransit;

namespace Bravimex.Events
{
    public class RegionProductsAvailabilityUpdated : CorrelatedBy<Guid>
    {
        public Guid CorrelationId { get; set; } = Guid.NewGuid();
        public string RegionCode { get; set; }
        public IEnumerable<string> ProductCodes { get; set; }
    }
}
