/*
 * A message grouping SAP consignees into lists keyed by an int id.
 */
using System.Collections.Generic;
using BraviMex.Communication.Models;

namespace Bravimex.Events
{
    public class SapConsigneeCreationRequestEvent
    {
        public Dictionary<int, List<SapConsignee>> Consignees { get; set; }
    }
}
