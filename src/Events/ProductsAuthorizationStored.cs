using MassTransit;

namespace Bravimex.Events
{
    /// <summary>
    /// Product codes authorised for a company.
    /// </summary>
    public class ProductsAuthorizationStored : CorrelatedBy<Guid>
    {
        /// <summary>
        /// A new Guid is given once, when the message is created, and travels with it.
        /// </summary>
        public Guid CorrelationId { get; set; } = Guid.NewGuid();
        public int CompanyId { get; set; }
        public IEnumerable<string> ProductCodes { get; set; }
    }
}
