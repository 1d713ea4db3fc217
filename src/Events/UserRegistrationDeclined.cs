/*
 * An email event for a declined user registration, with its reason.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class UserRegistrationDeclined : UserEmailEvent
    {
        public string Reason { get; set; }
        public string LastName { get; set; }
    }
}
