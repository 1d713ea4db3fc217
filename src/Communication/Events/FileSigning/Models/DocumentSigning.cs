/*
 * Signing payload parts: a document type with its link, and a signer's email and name with the
 * documents tied to them.
 */
namespace BraviMex.Communication.Events.FileSigning.Models
{
    public class DocumentSigning
    {
        public string Type { get; set; }
        public string Link { get; set; }
    }

    public class UserSigningRequest
    {
        public string SignerEmail { get; set; }        
        public string SignerName { get; set; }
        /// <summary>
        /// Starts as an empty array, so it is empty rather than null until assigned.
        /// </summary>
        public DocumentSigning[] SigningData { get; set; } = Array.Empty<DocumentSigning>();
    }
}
