using System;
using MassTransit;

namespace BraviMex.Communication.Events
{
    /// <summary>
    /// Base for all e-mail events, holding the recipient and language.
    /// </summary>
    public abstract class UserEmailEvent : CorrelatedBy<Guid>
    {
        public string EmailTo { get; set; }
        public string Language { get; set; }

        /// <summary>
        /// A new Guid is given once, when the message is created, and travels with it.
        /// </summary>
        public Guid CorrelationId { get; set; } = Guid.NewGuid();
    }
}
