/*
 * A per-company change in product availability: codes added and codes deleted, with a new
 * correlation Guid for each instance.
 */
using System;
using System.Collections.Generic;
using MassTransit;

namespace Bravimex.Events
{
    public class ProductsAvailabilityUpdated : CorrelatedBy<Guid>
    {
        public Guid CorrelationId { get; set; } = Guid.NewGuid();
        public int CompanyId { get; set; }
        public IEnumerable<string> Added { get; set; }
        public IEnumerable<string> Deleted { get; set; }
    }
}
