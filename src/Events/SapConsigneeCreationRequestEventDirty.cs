/*
 * A message carrying SAP consignees as one flat, ungrouped list.
 */
using System.Collections.Generic;
using BraviMex.Communication.Models;

namespace Bravimex.Events;

public class SapConsigneeCreationRequestEventDirty
{
    public List<SapConsignee> SapConsignees { get; set; }
}
