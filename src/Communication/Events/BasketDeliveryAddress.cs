namespace BraviMex.Communication.Events
{
    /// <summary>
    /// Delivery address of the basket carried by BasketChanged.
    /// </summary>
    public class BasketDeliveryAddress
    {
    }
}
