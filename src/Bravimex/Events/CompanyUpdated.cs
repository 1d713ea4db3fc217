/*
 * Holds a company's field values as a plain data object with public getters and setters and no
 * behavior of its own.
 */
namespace Bravimex.Events
{
    public class CompanyUpdated
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string SapId { get; set; }
        public decimal Vat { get; set; }
        public decimal InvoiceAllowance { get; set; }
        public bool IsActive { get; set; }
        public string ContextId { get; set; }
        public bool IsOpenTransEnabled { get; set; }
        public bool IsCologneCustomer { get; set; }
        public string Region { get; set; }
        /// <summary>
        /// Nullable, so the absence of a parent company is stored as null rather than as zero.
        /// </summary>
        public int? ParentCompanyId { get; set; }
        public string LogoFileName { get; set; }
    }
}
