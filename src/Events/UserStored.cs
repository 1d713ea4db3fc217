/*
 * A message with a stored user's full profile, role, region and audit data, carrying a new
 * correlation Guid for each instance.
 */
using MassTransit;

namespace Bravimex.Events
{
    public class UserStored : CorrelatedBy<Guid>
    {
        public Guid CorrelationId { get; set; } = Guid.NewGuid();
        public int Id { get; set; }
        public int CompanyId { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public string LastName { get; set; }
        public string PasswordHash { get; set; }
        public string Gender { get; set; }
        public string PhoneNumber { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public bool IsActive { get; set; }
        public int Lvl { get; set; }
        public bool EmailConfirmed { get; set; }
        public string UsageRulesDocument { get; set; }
        /// <summary>
        /// A nullable bool, so null keeps "not set" apart from an explicit false.
        /// </summary>
        public bool? ShowOfferToCompany { get; set; }
        public string Mobile { get; set; }
        public string PreferredLanguage { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Each audit actor appears twice, as an int id and as a Guid string, for example CreatedBy
        /// with CreatedByGuid. The updated and deactivated pairs and their dates are nullable, so
        /// they can stay empty.
        /// </summary>
        public int CreatedBy { get; set; }
        public string CreatedByGuid { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public string UpdatedByGuid { get; set; }
        public DateTime? DeactivatedOn { get; set; }
        public int? DeactivatedBy { get; set; }
        public string DeactivatedByGuid { get; set; }
        public string Region { get; set; }
        public string Role { get; set; }
        public bool IsSelfRegistering { get; set; }
        public string MailingListId { get; set; }
        public bool JoinCompany { get; set; }
    }
}
