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
        /// A new Guid is returned on every read, so two reads of the same message never yield the
        /// same id.
        /// </summary>
        public Guid CorrelationId => Guid.NewGuid();
        public string ClientId { get; set; }
        public string ConsentName { get; set; }
        public string ConsentVersion { get; set; }
        public bool ConsentRequired { get; set; }
        public string ConsentFileName { get; set; }
    }
}
