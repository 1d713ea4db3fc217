/*
 * An email event with a password-reset callback URL and the user name.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class UserPasswordReset : UserEmailEvent
    {
        public string CallBackUrl { get; set; }
        public string UserName { get; set; }
    }
}
