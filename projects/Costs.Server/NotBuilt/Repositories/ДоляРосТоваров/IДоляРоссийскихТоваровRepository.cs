/*
 * Declares the row shapes and the repository contract for reading specification data used to
 * compute the share of Russian goods. The specification query is driven by a filter; the other two
 * queries take specification GUIDs and sids.
 */
#region
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading.Tasks;
using Dapper;
using Costs.Domain;
using Mirivex.Domain;
#endregion
namespace Costs.Server.Repositories.ДоляРосТоваров
{
	internal class ДоляРосТоваровСпецификацияRow
    {
        public int ЗакупкаId { get; set; }
        public int КонтрактId { get; set; }
        public int? ПланированиеId { get; set; }
        public string НомерДоговора { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }
        public int СпецификацияId { get; set; }
        public string СпецификацияGuid { get; set; }
        public string Окпд2 { get; set; }
        public string Ктру { get; set; }
        public КлассификаторКода КлассификаторКода { get; set; }
        /// <summary>
        /// Nullable, so rows have three states here: true, false, or no value.
        /// </summary>
        public bool? Еаэс { get; set; }
        public decimal Сумма { get; set; }
        public string СтранаПроисхожденияИзСпецификации { get; set; }
        public DateTime ДатаЗаключенияКонтракта { get; set; }
        public Domain.Контракты.ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }
        /// <summary>
        /// Nullable, while GetСпецификацияИзвRowsAsync takes plain longs, so null values must be
        /// dropped before passing these on.
        /// </summary>
        public long? PurchaseObjectSid { get; set; }

        /// <summary>
        /// Computed and has no setter; true only when ТипОбъектаЗакупки equals Товар.
        /// </summary>
        public bool Товар => ТипОбъектаЗакупки == Domain.Контракты.ТипОбъектаЗакупки.Товар;

        /// <summary>
        /// Shows only Еаэс, for example "Еаэс:True", or "Еаэс:" when it is null.
        /// </summary>
        public override string ToString() => $"Еаэс:{Еаэс}";
    }

    internal class ДоляРосТоваровСпецификацияИзвRow
    {
        public long? Sid { get; set; }

        /// <summary>
        /// A null Sid renders as an empty string.
        /// </summary>
        public override string ToString() => $"{Sid}";
    }

    internal interface IДоляРоссийскихТоваровRepository
    {
        Task<ICollection<ДоляРосТоваровСпецификацияRow>> GetСпецификацияRowsAsync(IUnitOfWork uow, ДоляРоссийскихТоваровQueryFilter filter);
        Task<ICollection<ДоляРосТоваровОбъемПоставкиRow>> GetПоставкаRowsAsync(IUnitOfWork uow, IEnumerable<string> спецификацияGuids);
        Task<ICollection<ДоляРосТоваровСпецификацияИзвRow>> GetСпецификацияИзвRowsAsync(IUnitOfWork uow, IEnumerable<long> sids);
    }
}
