/*
 * A message stating whether the company with a given id is locked.
 */
namespace Bravimex.Events
{
    public class CompanyStatusChanged
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public bool Locked { get; set; }
    }
}
