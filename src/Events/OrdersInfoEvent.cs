/*
 * A progress message listing orders by offer id with their closed flags, plus processed and total
 * counts.
 */
using System;
using System.Collections.Generic;

namespace Bravimex.Events
{
    public class OrdersInfoEvent
    {
        public IEnumerable<OrderInfo> OrdersInfo { get; set; }
        public int ProcessedCount { get; set; }
        public int TotalCount { get; set; }
    }

    public class OrderInfo
    {
        public Guid OfferId { get; set; }
        public bool IsOrderClosed { get; set; }
    }
}
