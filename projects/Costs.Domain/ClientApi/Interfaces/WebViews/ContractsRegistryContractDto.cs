using System;
using Mirivex.Domain.Standard_1_2;

namespace Costs.ClientApi.Interfaces.WebViews
{
    /// <summary>
    /// One drug of a concluded contract's specification with its deliveries, as the drugs NMCK web page
    /// takes it into its contracts registry.
    /// </summary>
    public class ContractsRegistryContractDto
    {
        public string EedSpecificationGuid { get; set; }

        public DateTime? SignDate { get; set; }

        public string ContractNumber { get; set; }

        public string Supplier { get; set; }

        public string Subject { get; set; }

        public DateTimeOffset ModifyDate { get; set; }

        public decimal? Price { get; set; }

        public bool isDrug { get; set; }

        public decimal Quantity { get; set; }

        public string DrugForm { get; set; }

        public decimal PrimaryPackagingQuantity { get; set; }

        public int SecondaryPackagingQuantity { get; set; }

        public decimal? ValueAddedTax { get; set; }

        public ОснованиеЗаключенияКонтрактаЕП? OsnovaniyeZaklucheniyaKontraktaEp { get; set; }

        public DateTime? ExecutionEndDate { get; set; }

        public string Kbk { get; set; }

        public decimal? WholesaleAddition { get; set; }
    }
}
