using MassTransit;

namespace BraviMex.Communication.Events
{
    /// <summary>
    /// Replaces the e-mail addresses assigned per region and e-mail type.
    /// </summary>
    public class RegionEmailsUpdated : CorrelatedBy<Guid>
    {
        /// <summary>
        /// Getter only, so the value keeps its default.
        /// </summary>
        public Guid CorrelationId { get; }
        public IEnumerable<RegionEmailData> RegionEmails { get; set; }
    }

    public class RegionEmailData
    {
        public string Email { get; set; }
        public string RegionCode { get; set; }
        public string EmailType { get; set; }
    }
}
