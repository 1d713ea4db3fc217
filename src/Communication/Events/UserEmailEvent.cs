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
        /// A new Guid is returned on every read, so the id is not stable within one message.
        /// </summary>
        public Guid CorrelationId => Guid.NewGuid();
    }
}
