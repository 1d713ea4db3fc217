/*
 * Extends UserEmailEvent with a parent company name and an order reference.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class SubcontractorOrderConfirmation: UserEmailEvent
    {
        public string ParentCompanyName { get; set; }
        public string OrderReference { get; set; }
    }
}
