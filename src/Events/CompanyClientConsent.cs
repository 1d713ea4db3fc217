/*
 * An email event reporting a company's consent for a client. It carries the consent name and
 * version and a file sent as Base64 text with its name and content type.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class CompanyClientConsent : UserEmailEvent
    {

        public int CompanyId { get; set; }
        public string? ClientId { get; set; }
        public bool Consent { get; set; }
        public ClientConsentFile File { get; set; }
        public string ConsentName { get; set; }
        public string UserLastName { get; set; }
        public string ConsentVersion { get; set; }
    }

    public class ClientConsentFile
    {
        public string Base64 { get; set; }
        public string Name { get; set; }
        public string ContentType { get; set; }
    }
}
