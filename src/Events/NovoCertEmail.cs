/*
 * An email event with a subject, plus a URL and file name for a zip file.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class NovoCertEmail : UserEmailEvent
    {
        public string Subject { get; set; }
        public string ZipFileUrl { get; set; }
        public string FileName { get; set; }
    }
}
