/*
 * Codes telling consumers which kind of basket change a message reports.
 */
namespace BraviMex.Communication.Events
{
    public enum BasketChangeType
    {
        Default = 0,
        PriceChanged = 1,
        StatusChanged = 2
    }
}
