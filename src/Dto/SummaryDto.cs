/*
 * Carries a total count keyed by customer id and contract type.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;

namespace RALNOZA.Store.Model.Dto
{
    public class SummaryDto
    {
        public Guid CustomerId { get; set; }
        public ContractType ContractType { get; set; }
        public int Total { get; set; }
    }
}
