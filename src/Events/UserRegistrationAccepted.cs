/*
 * An email event for an accepted user registration, with a password-reset URL.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class UserRegistrationAccepted : UserEmailEvent
    {
        public string PasswordResetUrl { get; set; }
        public string LastName { get; set; }
    }
}
