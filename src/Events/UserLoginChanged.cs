/*
 * An email event with no fields beyond the recipient, language and correlation id.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class UserLoginChanged : UserEmailEvent
    { }
}
