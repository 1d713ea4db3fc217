namespace BraviMex.Communication.Models
{
    /// <summary>
    /// One consignee to create, carried by the SAP consignee creation requests.
    /// </summary>
    public class SapConsignee
    {
    }
}
