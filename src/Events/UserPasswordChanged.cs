/*
 * A message that pairs a user name with a new password value.
 */
namespace Bravimex.Events
{
    public class UserPasswordChanged
    {
        public string UserName { get; set; }
        public string NewPassword { get; set; }
    }
}
