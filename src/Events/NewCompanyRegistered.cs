/*
 * An email event about a newly registered company, with its owner, name and region.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class NewCompanyRegistered : UserEmailEvent
    {
        public string CompanyOwner { get; set; }
        public string CompanyName { get; set; }
        public string RegionName { get; set; }
    }
}
