/*
 * An email event for a signer, listing each document's type and link, plus the order number,
 * transaction number and building project labels.
 */
using BraviMex.Communication.Events.FileSigning.Models;

namespace BraviMex.Communication.Events.FileSigning
{
    public class DocumentsSigningEmail : UserEmailEvent
    {
        public string Subject { get; set; }
        public DocumentSigning[] Signings { get; set; }
        public string OrderNumber { get; set; }
        public string TransactionNumber { get; set; }
        public string BuildingProject { get; set; }
    }
}
