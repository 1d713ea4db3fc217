/*
 * An email event about a newly registered user, with the user name, company and region.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class NewUserRegistered : UserEmailEvent
    {
        public string UserName { get; set; }
        public string CompanyName { get; set; }
        public string RegionName { get; set; }
    }
}
