using System;
using MassTransit;

namespace BraviMex.Communication.Events
{
    /// <summary>
    /// Change to a process's phase or status.
    /// </summary>
    public class ProcessChanged : CorrelatedBy<Guid>
    {
        /// <summary>
        /// A new Guid is given once, when the message is created, and travels with it.
        /// </summary>
        public Guid CorrelationId { get; set; } = Guid.NewGuid();
        public int Id { get; set; }
        public Guid? OfferId { get; set; }
        public string Name { get; set; }
        public int CompanyId { get; set; }
        public ProcessPhase Phase { get; set; }
        public ProcessStatus Status { get; set; }
        public ProcessChangeType ChangeType { get; set; }
    }

    /// <summary>
    /// Numbers must stay fixed because they are serialized.
    /// </summary>
    public enum ProcessChangeType
    {
        Default = 0,
        PhaseChanged = 1
    }

    /// <summary>
    /// Values are listed in process order, starting with Offer at 0 and ending with Assembly at 4.
    /// </summary>
    public enum ProcessPhase
    {
        Offer = 0,
        Clarification = 1,
        Order = 2,
        TrackAndTrace = 3,
        Assembly = 4
    }
}
