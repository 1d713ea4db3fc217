/*
 * An email event for a confirmed address that adds only a last name.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class UserEmailConfirmed : UserEmailEvent
    {
        public string LastName { get; set; }
    }
}
