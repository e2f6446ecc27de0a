using System;
using Costs.Presentation.Controls.Models;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    /// <summary>
    /// One supplier offer. Per the note on ContractPrice, prices here are stored before tax, with
    /// ValueAddedTax and WholesaleAddition held as separate values.
    /// </summary>
    public class NMCKDrugsSupplyDto
    {
        /// <summary>
        /// Id предолжения должен быть None, если предложение создается через калькулятор, 
        /// при работе с калькулятором он игнорируется.
        /// Сохранять предложение вообще-то могут разные сервисы, и через них уже нужно требовать соответствия формату.
        /// </summary>
        public string NMCKDrugsPropositionId { get; set; }

        public string SupplyId { get; set; }

        public string SupplierName { get; set; }

        public string OkeiName { get; set; }

        public string OkeiCode { get; set; }

        public string SupplierRegion { get; set; }

        public string CustomerRegion { get; set; }

        public string SupplierRegionCode { get; set; }

        public string CustomerRegionCode { get; set; }

        public string Email { get; set; }

        public string ContractRegNum { get; set; }

        public DateTimeOffset? ContractSignDate { get; set; }

        /// <summary>
        /// МНН препарата
        /// </summary>
        public string MnnName { get; set; }

        /// <summary>
        /// Торговое наименование лекарственного препарата
        /// </summary>
        public string TnName { get; set; }

        /// <summary>
        /// Лекарственная форма
        /// </summary>
        public string DrugForm { get; set; }

        /// <summary>
        /// Полное наименование лекарственной формы вместе с дозировкой препарата
        /// </summary>
        public string DosageFullForm { get; set; }

        public string Manufacturer { get; set; }

        /// <summary>
        /// БЕЗ НДС!!!
        /// </summary>
        public decimal? ContractPrice { get; set; }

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
        /// Marks a price taken from contract execution rather than from the signed contract.
        /// </summary>
        public bool IsPriceFromExecution { get; set; }

        public string SmpSupplier { get; set; }

        public СпособЗакупки? ContractPlacingEnum { get; set; }

        /// <summary>
        /// Price increase factors; both are nullable and have no defaults here.
        /// </summary>
        public decimal? IncreasePriceRatioCoeff { get; set; }

        /// <summary>
        /// периодический процент приращения
        /// </summary>
        public decimal? IncreasePricePeriodRatioCoeff { get; set; }
    }
}
