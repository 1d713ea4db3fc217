using MassTransit;

namespace Bravimex.Events
{
    /// <summary>
    /// Product codes authorised for a company.
    /// </summary>
    public class ProductsAuthorizationStored : CorrelatedBy<Guid>
    {
        /// <summary>
        /// Getter only with no setter, so the value stays at its default unless it is set
        /// elsewhere.
        /// </summary>
        public Guid CorrelationId { get; }
        public int CompanyId { get; set; }
        public IEnumerable<string> ProductCodes { get; set; }
    }
}
