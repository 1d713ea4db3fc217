/*
 * A message about a changed delivery date for an order, with the delay reason, the issuer and
 * optional contact details. The old date is nullable; the new date is required.
 */
namespace BraviMex.CommunicationModels.Communication.Events;

public class DeliveryDelayNotification
{
    public int CustomerSapNumber { get; set; }

    public int OrderId { get; set; }

    public string? Reference { get; set; }

    public string DelayReason { get; set; }

    public DateTime? OldDeliveryDate { get; set; }

    public DateTime NewDeliveryDate { get; set; }

    public string? EmailAddress { get; set; }

    public string? Phone { get; set; }

    public string Issuer { get; set; }
}
