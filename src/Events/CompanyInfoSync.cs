/*
 * A message carrying many CompanyData records in one list.
 */
using System.Collections.Generic;

namespace Bravimex.Events
{
    public class CompanyInfoSync
    {
        public List<CompanyData> Companies { get; set; }
    }
}
