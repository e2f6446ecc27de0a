/*
 * Reads flat rows for a share-of-Russian-goods calculation from NHibernate in read-only sessions.
 * The first query returns contract specification lines for one customer, an optional law and a
 * year range. The second keeps only those notice-specification SIDs whose national-regime
 * restriction is one of six listed kinds. The third returns delivered volumes per specification
 * GUID, with an in-memory EAEU flag. Each query joins through the static alias fields and maps
 * projected columns onto row classes by alias name.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.ServerData;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Criterion.Lambda;
using NHibernate.Linq;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using Mirivex.Domain;
using Mirivex.NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Закупка = Costs.Domain.Закупки.Закупка;
using СпецификацияЗакупки = Costs.Domain.Закупки.СпецификацияЗакупки;

namespace Costs.Server.Repositories.ДоляРосТоваров
{
    /// <summary>
    /// Only ФЗ44 and ФЗ223 in Закон narrow the query; any other value adds no law condition. Год
    /// sets only the upper bound of the contract conclusion date.
    /// </summary>
    public class ДоляРоссийскихТоваровQueryFilter
    {
        public int ЗаказчикId;
        public Mirivex.Domain.Standard_1_2.Закон Закон;
        public int Год;
    }

    class ДоляРоссийскихТоваровRepository : IДоляРоссийскихТоваровRepository
    {
        /// <summary>
        /// These aliases are never assigned. NHibernate reads only their names and member paths
        /// from the lambdas, so sharing them statically carries no data between calls.
        /// </summary>
        static ДоляРосТоваровСпецификацияRow rowСпецификацияAlias;
        static ДоляРосТоваровСпецификацияИзвRow rowСпецификацияИзвAlias;
        static ДоляРосТоваровОбъемПоставкиRow rowПоставкаAlias;
        static Costs.Domain.Закупки.Закупка закупкаAlias;
        static Costs.Domain.Контракты.Контракт контрактAlias;
        static Costs.Domain.Контракты.КонтрактCache контрактCacheAlias;
        static Costs.Domain.Контракты.СпецификацияКонтракта спецификацияКонтрактаAlias;
        static СпецификацияЗакупки спецификацияЗакупкиAlias;
        static Costs.Domain.СпособЗакупки способЗакупкиAlias;
        static Costs.Domain.Контракты.ОбъемПоставленногоТовара объемПоставленногоТовараAlias;
        static Costs.Domain.Контракты.ДокументОПоставке документОПоставкеAlias;
        static Costs.Domain.Контракты.ИнформацияОбИсполнении информацияОбИсполненииAlias;

        /// <summary>
        /// JoinAlias defaults to inner joins, so the result has one row per contract specification
        /// line. A purchase lacking a contract, contract cache or specification drops out, even
        /// though no cache column is projected.
        /// </summary>
        public async Task<ICollection<ДоляРосТоваровСпецификацияRow>> GetСпецификацияRowsAsync(IUnitOfWork uow, ДоляРоссийскихТоваровQueryFilter filter)
        {
            var session = uow.GetSession();
            // Marks entities later loaded by this session as read-only. The setting stays on the
            // session that the unit of work hands out.
            session.DefaultReadOnly = true;

            var countryQueryBase = session.QueryOver<Закупка>(() => закупкаAlias)
                .JoinAlias(x => x.СпособЗакупки, () => способЗакупкиAlias)
                .JoinAlias(x => x.Контракт, () => контрактAlias)
                .JoinAlias(x => контрактAlias.КонтрактCache, () => контрактCacheAlias)
                .JoinAlias(x => контрактAlias.Спецификации, () => спецификацияКонтрактаAlias)

                .SelectList(b => b
                    .Select(x => закупкаAlias.Id).WithAlias(() => rowСпецификацияAlias.ЗакупкаId)
                    .Select(x => закупкаAlias.ExplicitSpecifiedПланированиеЗакупки.Id).WithAlias(() => rowСпецификацияAlias.ПланированиеId)

                    .Select(x => контрактAlias.Id).WithAlias(() => rowСпецификацияAlias.КонтрактId)
                    .Select(x => контрактAlias.НомерДоговора).WithAlias(() => rowСпецификацияAlias.НомерДоговора)
                    .Select(x => контрактAlias.РеестровыйНомер).WithAlias(() => rowСпецификацияAlias.РеестровыйНомерКонтракта)
                    .Select(x => контрактAlias.ДатаЗаключения).WithAlias(() => rowСпецификацияAlias.ДатаЗаключенияКонтракта)

                    .Select(x => закупкаAlias.Cache_СтранаПроизводителя).WithAlias(() => rowСпецификацияAlias.СтранаПроисхожденияИзСпецификации)

                    .Select(x => спецификацияКонтрактаAlias.Id).WithAlias(() => rowСпецификацияAlias.СпецификацияId)
                    .Select(x => спецификацияКонтрактаAlias.GUID).WithAlias(() => rowСпецификацияAlias.СпецификацияGuid)
                    .Select(x => спецификацияКонтрактаAlias.Сумма).WithAlias(() => rowСпецификацияAlias.Сумма)

                    .Select(x => спецификацияКонтрактаAlias.ОКПД).WithAlias(() => rowСпецификацияAlias.Окпд2)
                    .Select(x => спецификацияКонтрактаAlias.КТРУ).WithAlias(() => rowСпецификацияAlias.Ктру)
                    .Select(x => спецификацияКонтрактаAlias.КлассификаторКода).WithAlias(() => rowСпецификацияAlias.КлассификаторКода)
                    .Select(x => спецификацияКонтрактаAlias.Cache_ВсеСтраныИзЕаэс).WithAlias(() => rowСпецификацияAlias.Еаэс)
                    .Select(x => спецификацияКонтрактаAlias.ТипОбъектаЗакупки).WithAlias(() => rowСпецификацияAlias.ТипОбъектаЗакупки)

                    .Select(x => спецификацияКонтрактаAlias.PurchaseObjectSid).WithAlias(() => rowСпецификацияAlias.PurchaseObjectSid)
                )
            ;

            // For Год 2025 this is 1 Jan 2026 00:00. With the <= below, a contract concluded
            // exactly at that midnight is still included.
            var конецОтчетногоПериода = new DateTime(filter.Год + 1, 1, 1);

            // QueryOver.Where adds the restriction to the same query instance, so the returned
            // value can be ignored here and below.
            countryQueryBase
                .Where(x => x.Заказчик.Id == filter.ЗаказчикId);

            // Both sides are cast to int, so the comparison is on the enum's numeric value.
            if (filter.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ44)
                countryQueryBase.Where(x => (int)способЗакупкиAlias.Закон == (int)Mirivex.Domain.Standard_1_2.Закон.ФЗ44);
            if (filter.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ223)
                countryQueryBase.Where(x => (int)способЗакупкиAlias.Закон == (int)Mirivex.Domain.Standard_1_2.Закон.ФЗ223);

            countryQueryBase.Where(x => контрактAlias.ДатаЗаключения <= конецОтчетногоПериода);
            // This lower bound is fixed and does not follow Год. For Год 2023 the range runs from
            // 2025-01-01 to 2024-01-01, so no rows match.
            countryQueryBase.Where(x => контрактAlias.ДатаЗаключения >= new DateTime(2025, 1, 1));

            // AliasToBean fills each row's properties whose names match the WithAlias targets. The
            // property types must be able to take the projected column values.
            return await countryQueryBase
                    .TransformUsing(Transformers.AliasToBean<ДоляРосТоваровСпецификацияRow>())
                    .ListAsync<ДоляРосТоваровСпецификацияRow>();
        }

        /// <summary>
        /// Projects only the SID, so the caller learns which of the given SIDs qualify, not which
        /// restriction applies. A SID is kept when ИсключенияНацРежим is not true and НацРежим is
        /// one of the six listed values.
        /// </summary>
        public async Task<ICollection<ДоляРосТоваровСпецификацияИзвRow>> GetСпецификацияИзвRowsAsync(IUnitOfWork uow, IEnumerable<long> sids)
        {
            var session = uow.GetSession();
            session.DefaultReadOnly = true;

            var queryСпецификацииИзвещения = session.QueryOver<СпецификацияЗакупки>(() => спецификацияЗакупкиAlias)
                .SelectList(b => b
                    .Select(x => x.SID).WithAlias(() => rowСпецификацияИзвAlias.Sid)
                )
                .Where(x =>
                    x.ИсключенияНацРежим !=
                    true
                    && (
                        x.НацРежим == Costs.Domain.Закупки.ОграниченияПоНацРежиму.АрктическийРайонАнтарктика
                        || x.НацРежим == Costs.Domain.Закупки.ОграниченияПоНацРежиму.СобственноеПроизводство
                        || x.НацРежим == Costs.Domain.Закупки.ОграниченияПоНацРежиму.СтранаПроисхождения
                        || x.НацРежим == Costs.Domain.Закупки.ОграниченияПоНацРежиму.УчасникТорговли
                        || x.НацРежим == Costs.Domain.Закупки.ОграниченияПоНацРежиму.ТорговоеНаимование
                        || x.НацРежим == Costs.Domain.Закупки.ОграниченияПоНацРежиму.ИныеОграничения)
                )
                .WhereRestrictionOn(x => x.SID).IsIn(sids.ToArray());

            return await queryСпецификацииИзвещения
                    .TransformUsing(Transformers.AliasToBean<ДоляРосТоваровСпецификацияИзвRow>())
                    .ListAsync<ДоляРосТоваровСпецификацияИзвRow>();
        }

        /// <summary>
        /// Walks from purchase through contract, execution information and delivery documents to
        /// per-specification volumes. It yields one row per volume entry whose specification GUID
        /// is in the list. A specification with several deliveries therefore gives several rows.
        /// </summary>
        public async Task<ICollection<ДоляРосТоваровОбъемПоставкиRow>> GetПоставкаRowsAsync(IUnitOfWork uow, IEnumerable<string> спецификацияGuids)
        {
            var session = uow.GetSession();
            session.DefaultReadOnly = true;


            var queryПоставки = session.QueryOver<Закупка>(() => закупкаAlias)
                .JoinAlias(x => x.Контракт, () => контрактAlias)
                .JoinAlias(b => контрактAlias.ИнформацияОбИсполнении, () => информацияОбИсполненииAlias)
                .JoinAlias(b => информацияОбИсполненииAlias.ДокументыОПоставке, () => документОПоставкеAlias)
                .JoinAlias(b => документОПоставкеAlias.ОбъемыПоСпецификациям, () => объемПоставленногоТовараAlias)
                
                .SelectList(b => b
                    .Select(x => объемПоставленногоТовараAlias.GuidСпецификации).WithAlias(() => rowПоставкаAlias.СпецификацияGuid)
                    .Select(x => объемПоставленногоТовараAlias.ПоставленоНаСумму).WithAlias(() => rowПоставкаAlias.ПоставленоНаСумму)
                    .Select(x => объемПоставленногоТовараAlias.СтранаПроиcхождения.Код).WithAlias(() => rowПоставкаAlias.КодСтраны)
                    .Select(x => документОПоставкеAlias.Дата).WithAlias(() => rowПоставкаAlias.Дата)
                    .Select(x => документОПоставкеAlias.ДатаПодписания).WithAlias(() => rowПоставкаAlias.ДатаПодписания)
                )
                .WhereRestrictionOn(x => объемПоставленногоТовараAlias.GuidСпецификации).IsIn(спецификацияGuids.ToArray());

            var query = queryПоставки;

            // The projected country code arrives as a plain string. The EAEU flag is not a column
            // and is filled in after loading.
            var rows = await query
                    .TransformUsing(Transformers.AliasToBean<ДоляРосТоваровОбъемПоставкиRow>())
                    .ListAsync<ДоляРосТоваровОбъемПоставкиRow>();


            // Rows with a null country code keep ЕАЭС at its default false. Other codes are looked
            // up in Страна.КодыЕвраз.
            foreach (var submission in rows)
            {
                if (submission.КодСтраны != null)
                {
                    submission.ЕАЭС = Страна.КодыЕвраз.Contains(submission.КодСтраны);
                }
            }

            return rows;
        }

    }

    #region Rows
    /// <summary>
    /// Holds one delivered-volume entry. ПоставленоНаСумму can be null, and ЕАЭС comes from the
    /// repository's post-processing, not from the query.
    /// </summary>
    internal class ДоляРосТоваровОбъемПоставкиRow
    {
        public string СпецификацияGuid { get; set; }
        public string КодСтраны { get; set; }
        public bool ЕАЭС { get; set; }
        public decimal? ПоставленоНаСумму { get; set; }
        public DateTime Дата { get; set; }
        public DateTime? ДатаПодписания { get; set; }

        /// <summary>
        /// Prefers the signing date and falls back to the document date. For example, Дата 10 Mar
        /// with no ДатаПодписания gives 10 Mar, while a ДатаПодписания of 12 Mar gives 12 Mar.
        /// </summary>
        public DateTime НужнаяДата => (ДатаПодписания ?? Дата);
    }

    internal class ДоляРосТоваровСвойстваКонтракта
    {
        public int Id { get; set; }
        public int Закупкаid { get; set; }
        public string Номер { get; set; }
        public string РеестровыйНомер { get; set; }
        public DateTime ДатаЗаключения { get; set; }
        public string СтранаПроисхождения { get; set; }
    }
    #endregion
}
