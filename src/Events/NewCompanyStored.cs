/*
 * A message with a newly stored company's record, including who created it and when, with many of
 * the same fields as CompanyData.
 */
namespace Bravimex.Events
{
    public class NewCompanyStored
    {
        public int BraviMexCompanyId { get; set; }
        public string Name { get; set; }
        public string SapId { get; set; }
        public decimal Vat { get; set; }
        public decimal InvoiceAllowance { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// The creator appears both as a Guid and, in CreatedByUserName, as a readable name.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public string ContextId { get; set; }
        public bool IsOpenTransEnabled { get; set; }
        public string CreatedByUserName { get; set; }
        public string Region { get; set; }
        public string LogoFileName { get; set; }
        public bool IsZalberaCompany { get; set; }
    }
}
