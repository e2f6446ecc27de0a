/*
 * Defines search arguments for supplier lookups and the supply records those searches return.
 * ПоискПоставщиковBaseArgs holds paging and shared filters, and each subclass decides what makes a
 * search valid: the general one needs a product name or Okpd, the drug one needs MnnName.
 * SupplyRecordBase is the common record shape. SupplyRecord adds OKPD and characteristics, while
 * SupplyDrugsRecord maps base properties onto its own drug fields, so code reading the base sees
 * region, date, quantity and contacts. Each record's Id joins the contract number, a product key
 * and the price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    /// <summary>
    /// Shared paging and filter fields; each subclass implements IsValid to state the minimum
    /// criteria a search must carry.
    /// </summary>
    public abstract class ПоискПоставщиковBaseArgs
    {
        public abstract bool IsValid();
        public int Limit { get; set; }//ограничить результаты поиска числом Limit
        public int Offset { get; set; }//зайти в список результатов поиска с условием, что первые Offset уже просмотрели
        public string ExcludeIds { get; set; }
        public string OKEI { get; set; }
        public bool SearchInClosest { get; set; }
    }

    /// <summary>
    /// General supplier search by product name or Okpd, with optional price, contract stage,
    /// tick-based date range and float boosts for region, price, supply date, name and OKEI code.
    /// </summary>
    public class ПоискПоставщиковArgs : ПоискПоставщиковBaseArgs
    {
        public string CustomerRegion { get; set; }
        public string CustomerRegions { get; set; }
        public string ProductName { get; set; }
        public string Okpd { get; set; }
        public decimal? Price { get; set; }

        public ContractStage? ContractStage { get; set; }

        public float? RegionBoost { get; set; }
        public float? PriceBoost { get; set; }
        public float? SupplyDateBoost { get; set; }
        public float? ProductNameBoost { get; set; }
        public float? ProductOKEICodeBoost { get; set; }


        /// <summary>
        /// These dates are held as tick counts rather than DateTime values.
        /// </summary>
        public long? SupplyDateOriginTicks { get; set; }
        public long? SearchFromDateTicks { get; set; }
        public long? SearchToDateTicks { get; set; }

        /// <summary>
        /// Yields name/value pairs for ToString, only for filters that are set. CustomerRegion
        /// appears under the name "Region", and Limit is always included, even when zero.
        /// ProductName, Price, Offset, CustomerRegions and the boosts are never listed. Example:
        /// Okpd "26.20" with Limit 10 gives "Okpd: 26.20; Limit: 10".
        /// </summary>
        private IEnumerable<Tuple<string, object>> GetValuableFilters()
        {
            if (!string.IsNullOrWhiteSpace(Okpd))
            {
                yield return Tuple.Create<string, object>("Okpd", Okpd);
            }
            if (!string.IsNullOrWhiteSpace(CustomerRegion))
            {
                yield return Tuple.Create<string, object>("Region", CustomerRegion);
            }
            yield return Tuple.Create<string, object>("Limit", Limit);
            if (ContractStage != null)
            {
                yield return Tuple.Create<string, object>("ContractStage", ContractStage);
            }
            if (SearchFromDateTicks != null)
            {
                yield return Tuple.Create<string, object>("SearchFromDateTicks", SearchFromDateTicks);
            }
            if (SearchToDateTicks != null)
            {
                yield return Tuple.Create<string, object>("SearchToDateTicks", SearchToDateTicks);
            }
        }

        /// <summary>
        /// Valid when ProductName or Okpd is non-empty; whitespace-only text counts as present
        /// here, unlike in GetValuableFilters.
        /// </summary>
        public override bool IsValid()
        {
            return !string.IsNullOrEmpty(ProductName) || !string.IsNullOrEmpty(Okpd);
        }

        public override string ToString()
        {
            var filters = GetValuableFilters();
            return string.Join("; ", filters.Select(x => $"{x.Item1}: {x.Item2}"));
        }

        /// <summary>
        /// Makes a shallow copy via MemberwiseClone; every field is a string or value type, so the
        /// copy shares no mutable state with the original.
        /// </summary>
        public ПоискПоставщиковArgs Clone()
        {
            return (ПоискПоставщиковArgs)MemberwiseClone();
        }
    }

    /// <summary>
    /// Drug supplier search; valid only when MnnName has non-whitespace text, with optional
    /// regions, year, form, dosage and date bounds.
    /// </summary>
    public class ПоискПоставщиковДляЛекарствArgs : ПоискПоставщиковBaseArgs
    {
        public string Regions { get; set; }
        public string Region { get; set; }
        public int? Year { get; set; }
        public string MnnName { get; set; }
        public string DrugForm { get; set; } //Лекарственная форма
        public string DosageFullForm { get; set; } //Лекарственная форма и дозировка
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }

        public override bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(MnnName);
        }
    }

    /// <summary>
    /// Gives the shared shape of a supply record. Each subclass supplies Id and Description, and
    /// most members are virtual, so a subclass can redirect them to its own fields. CountryFullName
    /// is not virtual.
    /// </summary>
    public abstract class SupplyRecordBase
    {
        public abstract string Id { get; }
        public abstract string Description();
        public virtual string CustomerRegion { get; set; }
        public virtual DateTime SupplyDate { get; set; }
        public virtual string SupplyName { get; set; }
        public virtual string MedicalProductCode { get; set; }
        public virtual string OKEI { get; set; }
        public virtual decimal? Price { get; set; }
        public virtual decimal? PriceWithoutVAT { get; set; }
        public virtual decimal? Quantity { get; set; }
        public virtual decimal? VatRate { get; set; }
        public string CountryFullName { get; set; }
        public virtual string ContractRegNum { get; set; }
        public virtual string SupplierName { get; set; }
        public virtual string INN { get; set; }
        public virtual string KPP { get; set; }
        public virtual string Email { get; set; }
        public virtual string Phone { get; set; }
    }

    public class SupplyRecord : SupplyRecordBase
    {
        public string OKPD { get; set; }
        /// <summary>
        /// Joins ContractRegNum, OKPD and Price; G29 drops trailing zeros, so a price of 150.500
        /// prints as 150.5, and a null price leaves the last part empty.
        /// </summary>
        public override string Id => $"{ContractRegNum}-{OKPD}-{Price:G29}";
        public string Address { get; set; }
        public string Region { get; set; }
        public ContractStage ContractStage { get; set; }
        public string INNKPP { get; set; }
        public List<SupplyRecordCharacteristic> FoundCharacteristicValues { get; set; }

        /// <summary>
        /// Builds one line per characteristic as "Name: v1; v2" and returns an empty string when
        /// FoundCharacteristicValues is null. Example: Color with values red and blue gives "Color:
        /// red; blue" plus a line break.
        /// </summary>
        public string CharacteristicAggregated
        {
            get
            {
                if (FoundCharacteristicValues == null)
                {
                    return "";
                }

                var sb = new System.Text.StringBuilder();
                foreach (var characteristic in FoundCharacteristicValues)
                {
                    sb.Append(characteristic.Name);
                    sb.Append(": ");
                    sb.Append(string.Join("; ", characteristic.Values.Select(x => x.TextValue)));
                    sb.AppendLine();
                }

                return sb.ToString();
            }
        }

        public override string Description()
        {
            return OKPD;
        }
    }

    public class SupplyRecordCharacteristic
    {
        public string Name { get; set; }
        public List<SupplyRecordCharacteristicValue> Values { get; set; }
    }

    public class SupplyRecordCharacteristicValue
    {
        public string TextValue { get; set; }
    }

    /// <summary>
    /// Drug supply record whose overrides point base properties at drug fields. CustomerRegion
    /// reads CustomerRegionCode, SupplyDate reads ContractSignDate and Quantity reads Count. INN
    /// and KPP read the customer's codes, and Email and Phone read the supplier's.
    /// </summary>
    public class SupplyDrugsRecord : SupplyRecordBase
    {
        /// <summary>
        /// Same pattern as SupplyRecord.Id, with MnnName in the middle part; a null MnnName leaves
        /// that part empty.
        /// </summary>
        public override string Id => $"{ContractRegNum}-{MnnName}-{Price:G29}";
        public string Sid { get; set; }
        public string SupplyId { get; set; }
        public override string SupplierName { get; set; }
        public override string OKEI { get; set; }
        public string SupplierRegionCode { get; set; }
        public string CustomerRegionCode { get; set; }
        public string SupplierEmail { get; set; }
        public string SupplierPhone { get; set; }
        public override string ContractRegNum { get; set; }
        public DateTime ContractSignDate { get; set; }
        public DateTime ContractExecutionEndDate { get; set; }
        public string MnnName { get; set; }
        public string TnName { get; set; }
        public string DrugForm { get; set; }
        public string DosageFullForm { get; set; }
        public string Manufacturer { get; set; }
        public override decimal? Price { get; set; }
        public decimal? Count { get; set; }
        public decimal? ValueAddedTax { get; set; }
        public decimal? WholesaleAddition { get; set; }
        public string primaryPackageName { get; set; }
        public decimal? primaryPackageQuantity { get; set; }
        public decimal? secondaryPackageQuantity { get; set; }
        public decimal? PackageQuantity { get; set; }
        public string CustomerInn { get; set; }
        public string CustomerKpp { get; set; }

        public override string Description()
        {
            return MnnName ?? TnName;
        }

        /// <summary>
        /// Appends "primary X secondary" to primaryPackageName only when both quantities are set
        /// and their product is nonzero. Example: "blister" with 10 and 3 gives "blister, 10 X 3".
        /// Only the primary quantity uses G29, so 10.0 and 3.00 print as "10 X 3.00".
        /// </summary>
        public string PackageInfo
        {
            get
            {
                var packages = this.primaryPackageName;
                var packageQuantity = this.primaryPackageQuantity.GetValueOrDefault()*this.secondaryPackageQuantity.GetValueOrDefault() == 0
                    ? string.Empty
                    : $"{this.primaryPackageQuantity:G29} X {this.secondaryPackageQuantity}";
                if (string.IsNullOrEmpty(packageQuantity))
                    return packages;
                else
                    return packages + ", " + packageQuantity;
            }
        }

        public string SupplierRegion => SupplierRegionCode;

        /// <summary>
        /// These overrides replace only the getters: reads come from the drug-specific fields named
        /// here.
        /// </summary>
        public override string CustomerRegion => CustomerRegionCode;

        public override DateTime SupplyDate => ContractSignDate;

        public override decimal? Quantity => Count;

        public override string SupplyName => MnnName ?? TnName;

        public override string INN => CustomerInn;

        public override string KPP => CustomerKpp;

        public override string Email => SupplierEmail;

        public override string Phone => SupplierPhone;
    }
}
