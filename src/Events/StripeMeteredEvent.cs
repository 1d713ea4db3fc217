/*
 * A usage record: a quantity for a company under a named policy.
 */
namespace Bravimex.Events
{
    public class StripeMeteredEvent
    {
        public int CompanyId { get; set; }
        public string PolicyName { get; set; }
        public int Quantity { get; set; }
    }
}
