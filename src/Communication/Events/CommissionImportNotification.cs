/*
 * An email event reporting a commission import to a user: the project and commission names, the
 * counts of imported and failed positions, and a project link.
 */
using System;

namespace BraviMex.Communication.Events
{
    public class CommissionImportNotification : UserEmailEvent
    {
        public Guid UserId { get; set; }
        public string ProjectName { get; set; }
        public string CommissionName { get; set; }
        public int ImportedPositions { get; set; }
        public int ErrorPositions { get; set; }
        public string LinkToProject { get; set; }
    }
}
