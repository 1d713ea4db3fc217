/*
 * An email event listing each signer's email, name and document links, alongside the order number,
 * transaction number and building project labels.
 */
using BraviMex.Communication.Events.FileSigning.Models;

namespace BraviMex.Communication.Events.FileSigning
{
    public class DocumentsSigningRequesterCopyEmail : UserEmailEvent
    {
        public string Subject { get; set; }
        public UserSigningRequest[] UserSignings { get; set; }

        public string OrderNumber { get; set; }

        public string TransactionNumber { get; set; }
        public string BuildingProject { get; set; }
    }


}
