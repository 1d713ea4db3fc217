/*
 * A message asking to move a user from one company to another and optionally to close the source
 * company.
 */
namespace Bravimex.Events
{
    public class ReallocateUser
    {
        public string Id { get; set; }
        public int SourceCompanyId { get; set; }
        public int TargetCompanyId { get; set; }
        public bool CloseSourceCompany { get; set; }
    }
}
