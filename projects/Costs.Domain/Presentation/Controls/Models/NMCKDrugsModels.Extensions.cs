/*
 * Reads contract details from a NMCKDrugsSpecificationDto by picking the record that
 * SpecificationSource names: EisSpec for FromEis, ContractsRegistryContract for
 * FromContractsRegistry. Price, registration number, OKEI code and OKEI name come back null for
 * any other source or when the chosen record is null. PackageQuantity works differently: it reads
 * the DTO's own PackageQuantity, falls back to 1 when that is null or zero, and throws for an
 * unknown source.
 */
using System;

namespace Costs.Presentation.Controls.Models
{
    public static class NMCKDrugsSpecificationDtoExtensions
    {
        public static decimal? ContractPrice(this NMCKDrugsSpecificationDto self)
        {
            switch (self.SpecificationSource)
            {
                case NMCKDrugsSpecificationSourceEnum.FromEis:
                    return self.EisSpec?.ContractPrice;
                case NMCKDrugsSpecificationSourceEnum.FromContractsRegistry:
                    return self.ContractsRegistryContract?.Price;
                default:
                    return null;
            }
        }

        public static string ContractRegNum(this NMCKDrugsSpecificationDto self)
        {
            switch (self.SpecificationSource)
            {
                case NMCKDrugsSpecificationSourceEnum.FromEis:
                    return self.EisSpec?.ContractRegNum;
                case NMCKDrugsSpecificationSourceEnum.FromContractsRegistry:
                    // For registry contracts the registration number is taken from ContractNumber.
                    return self.ContractsRegistryContract?.ContractNumber;
                default:
                    return null;
            }
        }

        public static string OkeiCode(this NMCKDrugsSpecificationDto self)
        {
            switch (self.SpecificationSource)
            {
                case NMCKDrugsSpecificationSourceEnum.FromEis:
                    return self.EisSpec?.OkeiCode;
                case NMCKDrugsSpecificationSourceEnum.FromContractsRegistry:
                    // The registry contract's OKEI code is initialised from
                    // NMCKDrugsPackageConstants.PackageOkeiCode and has no setter, so this branch
                    // gives that constant whenever the contract is present.
                    return self.ContractsRegistryContract?.OkeiCode;
                default:
                    return null;
            }
        }

        public static decimal? PackageQuantity(this NMCKDrugsSpecificationDto self)
        {
            // Example: FromEis with PackageQuantity 0 fails the guarded case and falls to the
            // plain case, returning 1; with 12 it returns 12.
            var qty = 1m;
            switch (self.SpecificationSource)
            {
                case NMCKDrugsSpecificationSourceEnum.FromEis when self.PackageQuantity != null &&
                                                                   self.PackageQuantity != 0m:
                    return self.PackageQuantity;
                case NMCKDrugsSpecificationSourceEnum.FromContractsRegistry
                    when self.PackageQuantity != null && self.PackageQuantity != 0m:
                    return self.PackageQuantity;
                case NMCKDrugsSpecificationSourceEnum.FromEis:
                    return qty;
                case NMCKDrugsSpecificationSourceEnum.FromContractsRegistry:
                    return qty;
                default:
                    // Unlike the other readers in this class, an unknown source throws here rather
                    // than returning null.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static string OkeiName(this NMCKDrugsSpecificationDto self)
        {
            switch (self.SpecificationSource)
            {
                case NMCKDrugsSpecificationSourceEnum.FromEis:
                    return self.EisSpec?.OkeiName;
                case NMCKDrugsSpecificationSourceEnum.FromContractsRegistry:
                    return self.ContractsRegistryContract?.OkeiName;
                default:
                    return null;
            }
        }
    }
}
