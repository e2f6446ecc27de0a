/*
 * Describes one contract specification that can back an NMCK item's price, taken from either EIS
 * or the contracts registry. SpecificationSource decides which nested object holds the contract
 * data: EisSpec for FromEis, ContractsRegistryContract for FromContractsRegistry. The extension
 * methods hide that choice, so callers can ask a specification for its price, number or unit
 * without checking the source themselves. Most accessors return null for any other source or a
 * missing nested object, but PackageQuantity throws for an unknown source.
 */
using System;
using Costs.Presentation.Controls.Models;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class NMCKDrugsSpecificationDto
    {
        public string Id { get; set; }

        public int? Order { get; set; }

        /// <summary>
        /// Set this before reading the extension accessors, because each of them switches on it.
        /// </summary>
        public NMCKDrugsSpecificationSourceEnum SpecificationSource { get; set; }

        public long? ContractsRegistryContractId { get; set; }

        public string EisSpecificationSupplyId { get; set; }

        public bool IsSelected { get; set; }

        public decimal? ValueAddedTax { get; set; }

        public decimal? WholesaleAddition { get; set; }

        /// <summary>
        /// Количество товаров в упаковке
        /// </summary>
        public decimal? PackageQuantity { get; set; }

        /// <summary>
        /// Количество в единицах.
        /// ЛП - штук(ампул), медицинские изделия в соотвествии с единицей измерения, в которой они измеряются(байки, метры, сантиметры, etc)
        /// </summary>
        public decimal? DosageUnitAmount { get; set; }

        /// <summary>
        /// Count, PackageQuantity and the tax fields live on the specification itself and are not
        /// taken from the nested source objects.
        /// </summary>
        public decimal? Count { get; set; }

        public NMCKDrugsEisSpecDto EisSpec { get; set; }

        public NMCKDrugsContractsRegistryContractDto ContractsRegistryContract { get; set; }
    }

    public static class NMCKDrugsSpecificationDtoExtensions
    {
        /// <summary>
        /// Null-conditional access means a FromEis row without EisSpec, or a registry row without
        /// its contract, yields null instead of throwing.
        /// </summary>
        public static decimal? ContractPrice(this NMCKDrugsSpecificationDto self)
        {
            return self.SpecificationSource switch
            {
                NMCKDrugsSpecificationSourceEnum.FromEis => self.EisSpec?.ContractPrice,
                NMCKDrugsSpecificationSourceEnum.FromContractsRegistry => self.ContractsRegistryContract?.Price,
                _ => (decimal?)null
            };
        }

        /// <summary>
        /// For registry rows the registry ContractNumber fills this value, so the two sources
        /// supply it from differently named fields.
        /// </summary>
        public static string ContractRegNum(this NMCKDrugsSpecificationDto self)
        {
            return self.SpecificationSource switch
            {
                NMCKDrugsSpecificationSourceEnum.FromEis => self.EisSpec?.ContractRegNum,
                NMCKDrugsSpecificationSourceEnum.FromContractsRegistry => self.ContractsRegistryContract?.ContractNumber,
                _ => (string)null
            };
        }

        /// <summary>
        /// For registry rows this is the package code the contract copied from
        /// NMCKDrugsPackageConstants when it was created; for EIS rows it is whatever EisSpec
        /// holds.
        /// </summary>
        public static string OkeiCode(this NMCKDrugsSpecificationDto self)
        {
            return self.SpecificationSource switch
            {
                NMCKDrugsSpecificationSourceEnum.FromEis => self.EisSpec?.OkeiCode,
                NMCKDrugsSpecificationSourceEnum.FromContractsRegistry => self.ContractsRegistryContract?.OkeiCode,
                _ => (string)null
            };
        }

        /// <summary>
        /// Reads the specification's own PackageQuantity and treats null or zero as 1: 0 gives 1,
        /// 10 gives 10, and 0.5 stays 0.5. Both known sources share this rule, and any other source
        /// throws ArgumentOutOfRangeException instead of returning null.
        /// </summary>
        public static decimal? PackageQuantity(this NMCKDrugsSpecificationDto self)
        {
            return self.SpecificationSource switch
            {
                NMCKDrugsSpecificationSourceEnum.FromEis => self.PackageQuantity is null or 0 ? 1 : self.PackageQuantity,
                NMCKDrugsSpecificationSourceEnum.FromContractsRegistry => self.PackageQuantity is null or 0
                    ? 1
                    : self.PackageQuantity,
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        /// <summary>
        /// Works like OkeiCode: for registry rows it is the package name from the constants, and
        /// for EIS rows it is whatever EisSpec holds.
        /// </summary>
        public static string OkeiName(this NMCKDrugsSpecificationDto self)
        {
            return self.SpecificationSource switch
            {
                NMCKDrugsSpecificationSourceEnum.FromEis => self.EisSpec?.OkeiName,
                NMCKDrugsSpecificationSourceEnum.FromContractsRegistry => self.ContractsRegistryContract?.OkeiName,
                _ => (string)null
            };
        }
    }
}
