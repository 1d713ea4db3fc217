/*
 * An email event carrying only the company owner beyond the base fields.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class NewCompanyDuplicateEmail : UserEmailEvent
    {
        public string CompanyOwner { get; set; }
    }
}
