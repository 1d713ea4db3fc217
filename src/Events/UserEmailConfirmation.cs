/*
 * An email event carrying a confirmation callback URL and the user's last name.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class UserEmailConfirmation : UserEmailEvent
    {
        public string CallBackUrl { get; set; }
        public string LastName { get; set; }
    }
}
