/*
 * A message carrying a full basket snapshot: its header data, delivery address, line items and the
 * kind of change. The file also holds the enums for the basket's origin and its type.
 */
using System;
using System.Collections.Generic;

namespace BraviMex.Communication.Events
{
    public class BasketChanged
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, unlike Id, which becomes Guid.Empty when never assigned.
        /// </summary>
        public Guid? SourceId { get; set; }
        public string Reference { get; set; }
        public int CompanyId { get; set; }
        public string Comment { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime LastModifiedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public Guid LastModifiedBy { get; set; }
        public string State { get; set; }
        public BasketType Type { get; set; }
        public bool SubcontractorItem { get; set; }
        public string Customer { get; set; }
        public string CustomerSapNumber { get; set; }
        public bool IsClosed { get; set; }
        public BasketSource BasketSource { get; set; }

        /// <summary>
        /// Holds BasketChangeType.Default, value 0, whenever the publisher leaves it unset.
        /// </summary>
        public BasketChangeType ChangeType { get; set; }

        public BasketDeliveryAddress DeliveryAddress { get; set; }

        /// <summary>
        /// Null unless assigned, so consumers cannot count on an empty sequence.
        /// </summary>
        public IEnumerable<BasketItemChanged> Items { get; set; }
    }

    /// <summary>
    /// Explicit numbers keep each member's value stable if the members are reordered.
    /// </summary>
    public enum BasketSource
    {
        Dealer = 0,
        Orca = 1
    }

    public enum BasketType
    {
        Order = 0,
        Offer = 1,
        ProductList = 2
    }
}
