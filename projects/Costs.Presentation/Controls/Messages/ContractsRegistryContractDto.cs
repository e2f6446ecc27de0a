/*
 * One contract-registry contract as a flat transfer object. It holds the modification date,
 * number, subject, sign and execution end dates, price and supplier. It also holds a comment, Kbk,
 * a drug flag with form, packaging and quantity fields, VAT and wholesale addition, an
 * ОснованиеЗаключенияКонтрактаЕП value, and a specification GUID string.
 */
using Costs.Presentation.Controls.Models;
using Mirivex.Domain.Standard_1_2;
using System;

namespace Costs.Presentation.Controls.Messages
{
    public class ContractsRegistryContractDto
    {
        /// <summary>
        /// Unlike the other dates this one is non-nullable, so every instance carries a value, even
        /// if it is only the default.
        /// </summary>
        public DateTimeOffset ModifyDate { get; set; }
        public string ContractNumber { get; set; }
        public string Subject { get; set; }
        public DateTimeOffset? SignDate { get; set; }
        public DateTimeOffset? ExecutionEndDate { get; set; }
        public decimal? Price { get; set; }
        public string Supplier { get; set; }
        public string Comment { get; set; }
        public string Kbk { get; set; }
        public bool isDrug { get; set; }
        public string DrugForm { get; set; }
        public decimal? PrimaryPackagingQuantity { get; set; }
        public decimal? SecondaryPackagingQuantity { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? WholesaleAddition { get; set; }
        public decimal? ValueAddedTax { get; set; }
        public ОснованиеЗаключенияКонтрактаЕП OsnovaniyeZaklucheniyaKontraktaEp { get; set; }
        public string EedSpecificationGuid { get; set; }
    }
}
