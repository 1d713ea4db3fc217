/*
 * A company record with identity, SAP id, VAT and invoice allowance figures, region, export
 * profiles and feature flags.
 */
namespace Bravimex.Events
{
    public class CompanyData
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
        /// Parent and umbrella company ids are nullable ints and stay null when no such company is
        /// set.
        /// </summary>
        public int? ParentCompanyId { get; set; }
        public string LogoFileName { get; set; }
        public int? UmbrellaCompanyId { get; set; }
        public string OfferExportProfile { get; set; }
        public string OrderExportProfile { get; set; }
        public bool IsZalberaCompany { get; set; }
    }
}
