using MassTransit;

namespace BraviMex.Communication.Events
{
    /// <summary>
    /// Replaces the e-mail addresses assigned per region and e-mail type.
    /// </summary>
    public class RegionEmailsUpdated : CorrelatedBy<Guid>
    {
        /// <summary>
        /// A new Guid is given once, when the message is created, and travels with it.
        /// </summary>
        public Guid CorrelationId { get; set; } = Guid.NewGuid();
        public IEnumerable<RegionEmailData> RegionEmails { get; set; }
    }

    public class RegionEmailData
    {
        public string Email { get; set; }
        public string RegionCode { get; set; }
        public string EmailType { get; set; }
    }
}
