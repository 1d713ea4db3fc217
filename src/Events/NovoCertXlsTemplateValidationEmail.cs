/*
 * An email event listing, for each spreadsheet tab, the broken links found in a template.
 */
using BraviMex.Communication.Events;

namespace Bravimex.Events
{
    public class NovoCertXlsTemplateValidationEmail : UserEmailEvent
    {
        public string Subject { get; set; }
        public List<BrokenLinkTab> BrokenLinkTabs { get; set; }

        /// <summary>
        /// Both constructors start with empty lists, so callers can call Add without a null check.
        /// </summary>
        public NovoCertXlsTemplateValidationEmail()
        {
            BrokenLinkTabs = new List<BrokenLinkTab>();
        }

        public class BrokenLinkTab
        {
            public string TabName { get; set; }
            public List<string> BrokenLinks { get; set; }
            public BrokenLinkTab()
            {
                BrokenLinks = new List<string>();
            }
        }
    }
}
