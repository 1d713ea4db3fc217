/*
 * An email event naming the subcontractor company and the order reference.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class SubcontractorOrderCreated : UserEmailEvent
    {
        public string SubcontractorCompanyName { get; set; }
        public string OrderReference { get; set; }
    }
}
