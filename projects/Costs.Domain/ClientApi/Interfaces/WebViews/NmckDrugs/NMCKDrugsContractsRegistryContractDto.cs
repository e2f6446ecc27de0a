/*
 * Carries a contract from the contracts registry, one of the two sources a specification can draw
 * on.
 */
using System;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class NMCKDrugsContractsRegistryContractDto
    {
        public long? Id { get; set; }
        
        public string ContractNumber { get; set; }
        
        public string Subject { get; set; }
        
        public DateTimeOffset? SignDate { get; set; }
        
        public decimal? Price { get; set; }

        /// <summary>
        /// OkeiCode and OkeiName have no setter. Each instance copies the package values from
        /// NMCKDrugsPackageConstants when it is constructed, and because those are plain static
        /// fields, a later change to them does not reach existing instances.
        /// </summary>
        public string OkeiCode { get; } = NMCKDrugsPackageConstants.PackageOkeiCode;

        public string OkeiName { get; } = NMCKDrugsPackageConstants.PackageOkeiName;
        
        public string Supplier { get; set; }
    }
}
