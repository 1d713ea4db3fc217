using MassTransit;

namespace Bravimex.Events
{
    /// <summary>
    /// Event raised when a client's consent requirement changes, and consumers receive the
    /// consent's name, version and file.
    /// </summary>
    public class ClientWithConsentChange : CorrelatedBy<Guid>
    {
        /// <summary>
        /// A new Guid is given once, when the message is created, and travels with it.
        /// </summary>
        public Guid CorrelationId { get; set; } = Guid.NewGuid();
        public string ClientId { get; set; }
        public string ConsentName { get; set; }
        public string ConsentVersion { get; set; }
        public bool ConsentRequired { get; set; }
        public string ConsentFileName { get; set; }
    }
}
