/*
 * Reads rows for a report on the share of Russian goods from the database through NHibernate
 * QueryOver, and writes the НацРежим fields back onto specifications. The three row readers put
 * the session in read-only mode and project joined entities straight into flat row classes with
 * AliasToBean. Contract and purchase specification rows then get extra flags: ЕАЭС membership for
 * contract rows, and drug flags from follow-up queries keyed by СпецификацияId for both. The save
 * path opens a transaction, switches the same session back to writable, loads each specification
 * by id and copies the two НацРежим fields onto it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.NHibernate;

namespace Costs.Server.Core.BackendServices.ДоляРосТоваров.Db
{
    internal class ДоляРоссийскихТоваровRepository
        : IДоляРоссийскихТоваровRepository
    {
        #region Fields and Properties

        /// <summary>
        /// These alias fields appear only inside QueryOver lambdas, which NHibernate parses as
        /// expression trees to name joins and projection targets. Their null values are never read
        /// at runtime.
        /// </summary>
        private static ДоляРосТоваровСпецификацияКонтрактаRow rowСпецификацияAlias = null;
        private static ДоляРосТоваровСпецификацияИзвRow rowСпецификацияИзвAlias = null;
        private static ДоляРосТоваровОбъемПоставкиRow rowПоставкаAlias = null;
        private static Закупка закупкаAlias = null;
        private static Costs.Domain.Контракты.Контракт контрактAlias = null;
        private static КонтрактCache контрактCacheAlias = null;
        private static Costs.Domain.Контракты.СпецификацияКонтракта спецификацияКонтрактаAlias = null;
        private static Costs.Domain.Закупки.СпецификацияЗакупки спецификацияЗакупкиAlias = null;
        private static Costs.Domain.Закупки.ПланированиеЗакупки планированиеЗакупкиAlias = null;
        private static Costs.Domain.СпособЗакупки способЗакупкиAlias = null;
        private static Costs.Domain.Контракты.ОбъемПоставленногоТовара объемПоставленногоТовараAlias = null;
        private static Costs.Domain.Контракты.ДокументОПоставке документОПоставкеAlias = null;
        private static Costs.Domain.Контракты.ИнформацияОбИсполнении информацияОбИсполненииAlias = null;
        /// <summary>
        /// Passed on each call of КодыСтранЕевразЭкономСоюза.Содержится as the date for the ЕАЭС
        /// check on contract specification rows, so every row is checked against the same fixed
        /// date.
        /// </summary>
        private readonly DateTime _датаПостановления = new DateTime(2025, 1, 1);
        private static ЗакупкаRow закупкаRowAlias = null;

        #endregion


        #region IДоляРоссийскихТоваровRepository Members

        /// <summary>
        /// Returns one row per contract specification for the filter's customer, skipping contracts
        /// whose ИсточникДанных is ЕИС. JoinAlias is an inner join by default, so a purchase drops
        /// out if it has no contract, no СпособЗакупки, no КонтрактCache or no specifications.
        /// </summary>
        public async Task<ICollection<ДоляРосТоваровСпецификацияКонтрактаRow>> GetСпецификацияRowsAsync(IUnitOfWork uow, ДоляРоссийскихТоваровQueryFilter filter)
        {
            var session = uow.GetSession();
            // The session comes from the unit of work and is shared with other calls. This flag
            // only affects entities loaded afterwards, and the save method below sets it back to
            // false.
            session.DefaultReadOnly = true;

            var query = session
                .QueryOver(() => закупкаAlias)
                .JoinAlias(x => x.Контракт, () => контрактAlias)
                .Where(x => закупкаAlias.Заказчик.Id == filter.ЗаказчикId &&
                            контрактAlias.ИсточникДанных != ИсточникДанныхEnum.ЕИС)
                .JoinAlias(x => x.СпособЗакупки, () => способЗакупкиAlias)
                .JoinAlias(x => контрактAlias.Спецификации, () => спецификацияКонтрактаAlias)
                .JoinAlias(x => контрактAlias.КонтрактCache, () => контрактCacheAlias)
                .SelectList(crb => crb
                            .Select(x => закупкаAlias.Id).WithAlias(() => rowСпецификацияAlias.ЗакупкаId)
                            .Select(x => закупкаAlias.ExplicitSpecifiedПланированиеЗакупки.Id).WithAlias(() => rowСпецификацияAlias.ПланированиеId)
                            .Select(x => контрактAlias.Id).WithAlias(() => rowСпецификацияAlias.КонтрактId)
                            .Select(x => контрактAlias.НомерДоговора).WithAlias(() => rowСпецификацияAlias.НомерДоговора)
                            .Select(x => контрактAlias.РеестровыйНомерКонтракта).WithAlias(() => rowСпецификацияAlias.РеестровыйНомерКонтракта)
                            .Select(x => контрактAlias.ДатаЗаключения).WithAlias(() => rowСпецификацияAlias.ДатаЗаключенияКонтракта)
                            .Select(x => закупкаAlias.Cache_СтранаПроизводителя).WithAlias(() => rowСпецификацияAlias.СтранаПроисхожденияИзСпецификации)
                            .Select(x => спецификацияКонтрактаAlias.Id).WithAlias(() => rowСпецификацияAlias.СпецификацияId)
                            .Select(x => спецификацияКонтрактаAlias.GUID).WithAlias(() => rowСпецификацияAlias.СпецификацияGuid)
                            .Select(x => спецификацияКонтрактаAlias.Описание).WithAlias(() => rowСпецификацияAlias.НаименованиеСпецификации)
                            .Select(x => способЗакупкиAlias.Наименование).WithAlias(() => rowСпецификацияAlias.НаименованиеСпособаЗакупки)
                            .Select(x => спецификацияКонтрактаAlias.Сумма).WithAlias(() => rowСпецификацияAlias.Сумма)
                            .Select(x => спецификацияКонтрактаAlias.ОКПД).WithAlias(() => rowСпецификацияAlias.Окпд2)
                            .Select(x => спецификацияКонтрактаAlias.КТРУ).WithAlias(() => rowСпецификацияAlias.Ктру)
                            .Select(x => спецификацияКонтрактаAlias.УточнениеОКПД2).WithAlias(() => rowСпецификацияAlias.УточнениеОКПД2)
                            .Select(x => спецификацияКонтрактаAlias.КлассификаторКода).WithAlias(() => rowСпецификацияAlias.КлассификаторКода)
                            .Select(x => спецификацияКонтрактаAlias.НацРежим).WithAlias(() => rowСпецификацияAlias.НацРежим)
                            .Select(x => спецификацияКонтрактаAlias.НаименованиеПеречняНацРежим).WithAlias(() => rowСпецификацияAlias.НаименованиеПеречняНацРежим)
                            .Select(x => спецификацияКонтрактаAlias.Cache_ВсеСтраныИзЕаэс).WithAlias(() => rowСпецификацияAlias.Еаэс)
                            .Select(x => спецификацияКонтрактаAlias.ТипОбъектаЗакупки).WithAlias(() => rowСпецификацияAlias.ТипОбъектаЗакупки)
                            .Select(x => спецификацияКонтрактаAlias.PurchaseObjectSid).WithAlias(() => rowСпецификацияAlias.PurchaseObjectSid)
                            .Select(x => контрактCacheAlias.СтатусИсполнения).WithAlias(() => rowСпецификацияAlias.СтатусИсполнения)
                );

            IList<ДоляРосТоваровСпецификацияКонтрактаRow> rows = await query.TransformUsing(Transformers.AliasToBean<ДоляРосТоваровСпецификацияКонтрактаRow>()).ListAsync<ДоляРосТоваровСпецификацияКонтрактаRow>();


            if (rows != null)
            {
                foreach (var row in rows)
                {
                    // EAЭС is computed only when the cached country data Еаэс is present.
                    // Otherwise it keeps its default, so a row without that data is not marked
                    // either way.
                    if (row.Еаэс != null)
                        row.EAЭС = BackendServices.ДоляРосТоваров.КодыСтранЕевразЭкономСоюза.Содержится(row.Еаэс, Costs.Domain.Дата.Создать(_датаПостановления), row.PurchaseObjectSid);
                }
            }
            // Must run after the projection, because it reads СпецификацияId from the rows already
            // built and sets ЕстьЛекарства and ЕстьЖНВЛП on them.
            await FillЛекарстваFlagsForКонтрактыAsync(session, rows);

            return rows;
        }

        /// <summary>
        /// Returns purchase-plan specification rows for purchases whose ИсточникДанных is not ЕИС.
        /// Here the source check is on the purchase itself, not on a contract. The planning join is
        /// inner, so a purchase without ExplicitSpecifiedПланированиеЗакупки is excluded.
        /// </summary>
        public async Task<ICollection<ДоляРосТоваровСпецификацияИзвRow>> GetСпецификацияИзвRowsAsync(IUnitOfWork uow, IEnumerable<long> sids)
        {
            var session = uow.GetSession();
            session.DefaultReadOnly = true;

            var query = session
                .QueryOver(() => закупкаAlias)
                .JoinAlias(x => x.ExplicitSpecifiedПланированиеЗакупки, () => планированиеЗакупкиAlias)
                .JoinAlias(x => планированиеЗакупкиAlias.Спецификации, () => спецификацияЗакупкиAlias)
                .Where(x => x.ИсточникДанных != ИсточникДанныхEnum.ЕИС)
                .SelectList(crb => crb
                            .Select(x => спецификацияЗакупкиAlias.Id).WithAlias(() => rowСпецификацияИзвAlias.СпецификацияId)
                            .Select(x => спецификацияЗакупкиAlias.SID).WithAlias(() => rowСпецификацияИзвAlias.Sid)
                            .Select(x => спецификацияЗакупкиAlias.ОКПД).WithAlias(() => rowСпецификацияИзвAlias.Окпд2)
                            .Select(x => спецификацияЗакупкиAlias.КТРУ).WithAlias(() => rowСпецификацияИзвAlias.Ктру)
                            .Select(x => спецификацияЗакупкиAlias.УточнениеОКПД2).WithAlias(() => rowСпецификацияИзвAlias.УточнениеОКПД2)
                            .Select(x => спецификацияЗакупкиAlias.КлассификаторКода).WithAlias(() => rowСпецификацияИзвAlias.КлассификаторКода)
                            .Select(x => спецификацияЗакупкиAlias.НацРежим).WithAlias(() => rowСпецификацияИзвAlias.НацРежим)
                            .Select(x => спецификацияЗакупкиAlias.НаименованиеПеречняНацРежим).WithAlias(() => rowСпецификацияИзвAlias.НаименованиеПеречняНацРежим)
                );

            // A null sids means no SID restriction, so rows for every non-ЕИС purchase
            // specification are returned.
            if (sids != null)
                query = query.WhereRestrictionOn(x => спецификацияЗакупкиAlias.SID).IsIn(sids.ToArray());

            var rows = await query.TransformUsing(Transformers.AliasToBean<ДоляРосТоваровСпецификацияИзвRow>()).ListAsync<ДоляРосТоваровСпецификацияИзвRow>();

            // Sets the drug flags, taking both the main drug and the additional supply variants
            // into account.
            await FillЛекарстваFlagsForИзвAsync(session, rows);

            return rows;
        }

        /// <summary>
        /// Returns the delivered volumes per specification GUID, with the date and signing date of
        /// the delivery document. A contract with no execution info or no delivery documents gives
        /// no rows, because every join is inner. спецификацияGuids must not be null, since ToArray
        /// throws on a null sequence.
        /// </summary>
        public async Task<ICollection<ДоляРосТоваровОбъемПоставкиRow>> GetПоставкаRowsAsync(IUnitOfWork uow, IEnumerable<string> спецификацияGuids)
        {
            var session = uow.GetSession();
            session.DefaultReadOnly = true;

            var query = session
                .QueryOver(() => закупкаAlias)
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
                );

            // The return value is not assigned. QueryOver adds the restriction to the same
            // underlying query object, so the filter still applies to the ListAsync below.
            query.WhereRestrictionOn(x => объемПоставленногоТовараAlias.GuidСпецификации).IsIn(спецификацияGuids.ToArray()
            );

            var rows = await query.TransformUsing(Transformers.AliasToBean<ДоляРосТоваровОбъемПоставкиRow>()).ListAsync<ДоляРосТоваровОбъемПоставкиRow>();

            foreach (var row in rows)
            {
                // A row with a null country code keeps the default ЕАЭС value. Otherwise
                // membership is a plain lookup in Страна.КодыЕвраз, with no date, unlike the
                // contract rows.
                if (row.КодСтраны != null)
                    row.ЕАЭС = Страна.КодыЕвраз.Contains(row.КодСтраны);
            }

            return rows;
        }


        /// <summary>
        /// Returns one row per purchase of the filter's customer, with the СпособЗакупки
        /// attributes, the notice publication date and the contract conclusion date. The contract
        /// join is inner, so only purchases with a contract appear.
        /// </summary>
        public async Task<ICollection<ЗакупкаRow>> GetЗакупкаRowsAsync(IUnitOfWork uow, ДоляРоссийскихТоваровQueryFilter filter)
        {
            var session = uow.GetSession();
            session.DefaultReadOnly = true;

            var query = session
                .QueryOver(() => закупкаAlias)
                .JoinAlias(x => x.СпособЗакупки, () => способЗакупкиAlias)
                .JoinAlias(x => x.ExplicitSpecifiedПланированиеЗакупки, () => планированиеЗакупкиAlias, JoinType.LeftOuterJoin)
                .JoinAlias(x => x.Контракт, () => контрактAlias)
                .SelectList(b => b
                    .Select(x => способЗакупкиAlias.Закон).WithAlias(() => закупкаRowAlias.СпособЗакупки_Закон)
                    .Select(x => способЗакупкиAlias.ТипРазмещения).WithAlias(() => закупкаRowAlias.СпособЗакупки_ТипРазмещения)
                    .Select(x => способЗакупкиAlias.ПодтипРазмещения).WithAlias(() => закупкаRowAlias.СпособЗакупки_ПодтипРазмещения)
                    .Select(x => способЗакупкиAlias.СлучайРазмещения).WithAlias(() => закупкаRowAlias.СпособЗакупки_СлучайРазмещения)
                    .Select(x => способЗакупкиAlias.ВЭлектроннойФорме).WithAlias(() => закупкаRowAlias.СпособЗакупки_ВЭлектроннойФорме)
                    .Select(x => способЗакупкиAlias.ПоСтатье111).WithAlias(() => закупкаRowAlias.СпособЗакупки_ПоСтатье111)
                    .Select(x => закупкаAlias.Id).WithAlias(() => закупкаRowAlias.ЗакупкаId)
                    .Select(x => планированиеЗакупкиAlias.ДатаПубликации).WithAlias(() => закупкаRowAlias.ДатаПубликацииИзвещения)
                    .Select(x => контрактAlias.ДатаЗаключения).WithAlias(() => закупкаRowAlias.ДатаЗаключенияКонтракта)
                )
                .Where(x => x.Заказчик.Id == filter.ЗаказчикId);

            // Only ФЗ_44 and ФЗ_223 narrow the result. Any other filter.Закон value leaves the law
            // open, so purchases under every law are returned. Both sides are cast to int so the
            // enum values are compared as stored numbers. As above, Where changes the query in
            // place.
            if (filter.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_44)
                query.Where(x => (int)способЗакупкиAlias.Закон == (int)Mirivex.Domain.Standard_1_2.Закон.ФЗ_44);

            if (filter.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_223)
                query.Where(x => (int)способЗакупкиAlias.Закон == (int)Mirivex.Domain.Standard_1_2.Закон.ФЗ_223);

            var rows = await query.TransformUsing(Transformers.AliasToBean<ЗакупкаRow>()).ListAsync<ЗакупкаRow>();

            return rows;
        }

        /// <summary>
        /// The method group СохранитьНацРежимВСпецификации resolves to the overload that takes
        /// СпецификацияЗакупки, which matches Action&lt;СпецификацияЗакупки,
        /// ДоляРосТоваровСпецификацияИзвRow&gt;.
        /// </summary>
        public async Task СохранитьНацРежимВСпецификациях(IUnitOfWork uow, IReadOnlyCollection<ДоляРосТоваровСпецификацияИзвRow> доляРосТоваровСпецификацияИзвRows)
        {
            await СохранитьНацРежимВСпецификациях<СпецификацияЗакупки, ДоляРосТоваровСпецификацияИзвRow>(uow, доляРосТоваровСпецификацияИзвRows, СохранитьНацРежимВСпецификации);
        }

        /// <summary>
        /// Same path as the purchase overload, but entities are loaded as СпецификацияКонтракта and
        /// the contract-row overload does the copying.
        /// </summary>
        public async Task СохранитьНацРежимВСпецификациях(IUnitOfWork uow, IReadOnlyCollection<ДоляРосТоваровСпецификацияКонтрактаRow> доляРосТоваровСпецификацияКонтрактаRows)
        {
            await СохранитьНацРежимВСпецификациях<СпецификацияКонтракта, ДоляРосТоваровСпецификацияКонтрактаRow>(uow, доляРосТоваровСпецификацияКонтрактаRows, СохранитьНацРежимВСпецификации);
        }

        #endregion

        #region Private members

        /// <summary>
        /// Sets two flags on each row from two distinct-id queries. ЕстьЛекарства means the
        /// specification has at least one linked drug, and ЕстьЖНВЛП means at least one linked drug
        /// has ЯвляетсяЖНВЛП set. The inner join means a specification without drugs appears in
        /// neither list.
        /// </summary>
        private async Task FillЛекарстваFlagsForКонтрактыAsync(ISession session, IList<ДоляРосТоваровСпецификацияКонтрактаRow> rows)
        {
            if (rows == null || rows.Count == 0)
                return;

            // Duplicate ids from several rows of one specification collapse here, so each id goes
            // into the IN list once.
            var specIds = rows.Select(x => x.СпецификацияId).Distinct().ToArray();
            if (specIds.Length == 0)
                return;

            СпецификацияКонтракта specAlias = null;
            ЛекарственныйПрепарат4Контракт lpAlias = null;

            // Example: rows with СпецификацияId 5, 5 and 7, where only spec 5 has drugs. This
            // query returns {5}, so both rows for 5 get ЕстьЛекарства true and the row for 7 gets
            // false.
            var specIdsWithDrugs = await session
                .QueryOver(() => specAlias)
                .JoinAlias(() => specAlias.ЛекарственныеПрепараты, () => lpAlias)
                .WhereRestrictionOn(() => specAlias.Id).IsIn(specIds)
                .Select(Projections.Distinct(Projections.Property(() => specAlias.Id)))
                .ListAsync<int>();

            // Same query with a filter on the boolean ЯвляетсяЖНВЛП, so only specifications that
            // have a ЖНВЛП drug come back.
            var specIdsWithZnv = await session
                .QueryOver(() => specAlias)
                .JoinAlias(() => specAlias.ЛекарственныеПрепараты, () => lpAlias)
                .WhereRestrictionOn(() => specAlias.Id).IsIn(specIds)
                .And(() => lpAlias.ЯвляетсяЖНВЛП)
                .Select(Projections.Distinct(Projections.Property(() => specAlias.Id)))
                .ListAsync<int>();

            // Turning the ids into hash sets makes each per-row lookup below constant time.
            var specIdsWithDrugsSet = new HashSet<int>(specIdsWithDrugs);
            var specIdsWithZnvSet = new HashSet<int>(specIdsWithZnv);

            foreach (var row in rows)
            {
                row.ЕстьЛекарства = specIdsWithDrugsSet.Contains(row.СпецификацияId);
                row.ЕстьЖНВЛП = specIdsWithZnvSet.Contains(row.СпецификацияId);
            }
        }

        /// <summary>
        /// A purchase specification can hold drugs in two places: the main drug in
        /// ЛекарственныйПрепаратContainer and the additional supply variants. The method runs four
        /// queries, drugs and ЖНВЛП for each place, and joins the results.
        /// </summary>
        private async Task FillЛекарстваFlagsForИзвAsync(ISession session, IList<ДоляРосТоваровСпецификацияИзвRow> rows)
        {
            if (rows == null || rows.Count == 0)
                return;

            var specIds = rows.Select(x => x.СпецификацияId).Distinct().ToArray();
            if (specIds.Length == 0)
                return;

            СпецификацияЗакупки specAlias = null;
            ЛекарственныйПрепарат4Закупка lpAlias = null;
            ЛекарственныйПрепарат4ЗакупкаДопВариант lpДопAlias = null;

            var specIdsWithMainDrugs = await session
                .QueryOver(() => specAlias)
                .JoinAlias(() => specAlias.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат, () => lpAlias)
                .WhereRestrictionOn(() => specAlias.Id).IsIn(specIds)
                .Select(Projections.Distinct(Projections.Property(() => specAlias.Id)))
                .ListAsync<int>();

            var specIdsWithMainZnv = await session
                .QueryOver(() => specAlias)
                .JoinAlias(() => specAlias.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат, () => lpAlias)
                .WhereRestrictionOn(() => specAlias.Id).IsIn(specIds)
                .And(() => lpAlias.ЯвляетсяЖНВЛП)
                .Select(Projections.Distinct(Projections.Property(() => specAlias.Id)))
                .ListAsync<int>();

            var specIdsWithДопDrugs = await session
                .QueryOver(() => specAlias)
                .JoinAlias(() => specAlias.ЛекарственныйПрепаратContainer.ДополнительныеВариантыПоставки, () => lpДопAlias)
                .WhereRestrictionOn(() => specAlias.Id).IsIn(specIds)
                .Select(Projections.Distinct(Projections.Property(() => specAlias.Id)))
                .ListAsync<int>();

            var specIdsWithДопZnv = await session
                .QueryOver(() => specAlias)
                .JoinAlias(() => specAlias.ЛекарственныйПрепаратContainer.ДополнительныеВариантыПоставки, () => lpДопAlias)
                .WhereRestrictionOn(() => specAlias.Id).IsIn(specIds)
                .And(() => lpДопAlias.ЯвляетсяЖНВЛП)
                .Select(Projections.Distinct(Projections.Property(() => specAlias.Id)))
                .ListAsync<int>();

            // A specification counts if it has a drug in either place. Example: main drugs give
            // {3}, additional variants give {3, 8}, so the set is {3, 8} and rows for 3 and 8 get
            // ЕстьЛекарства true.
            var specIdsWithDrugsSet = new HashSet<int>(specIdsWithMainDrugs.Concat(specIdsWithДопDrugs));
            var specIdsWithZnvSet = new HashSet<int>(specIdsWithMainZnv.Concat(specIdsWithДопZnv));

            foreach (var row in rows)
            {
                row.ЕстьЛекарства = specIdsWithDrugsSet.Contains(row.СпецификацияId);
                row.ЕстьЖНВЛП = specIdsWithZnvSet.Contains(row.СпецификацияId);
            }
        }

        /// <summary>
        /// Loads each specification by СпецификацияId inside a single transaction and applies
        /// saveAction. The changes reach the database when Commit flushes the tracked entities.
        /// Each row costs one GetAsync call.
        /// </summary>
        private async Task СохранитьНацРежимВСпецификациях<TEntity, TDto>(IUnitOfWork uow,
            IReadOnlyCollection<TDto> dtos, Action<TEntity, TDto> saveAction) where TDto : ДоляРосТоваровСпецификацияRow
        {
            // An empty collection returns before any transaction is opened. A null collection
            // throws here.
            if (dtos.Count() == 0)
                return;

            using (var tx = uow.BeginTransaction())
            {
                var session = uow.GetSession();
                // Loaded entities must not be read-only, or the changes made by saveAction would
                // not be flushed. The read methods set this flag to true on the same session.
                session.DefaultReadOnly = false;
                foreach (var row in dtos)
                {
                    var entity = await session.GetAsync<TEntity>(row.СпецификацияId);
                    // A row whose id matches no entity is skipped silently, and the other rows are
                    // still saved.
                    if (entity != null)
                        saveAction(entity, row);
                }

                tx.Commit();
            }
        }

        /// <summary>
        /// Copies only НацРежим and НаименованиеПеречняНацРежим. The other row fields, such as
        /// codes and drug flags, are not written back.
        /// </summary>
        private void СохранитьНацРежимВСпецификации(СпецификацияЗакупки спецификацияЗакупки,
            ДоляРосТоваровСпецификацияИзвRow доляРосТоваровСпецификацияИзвRow)
        {
            спецификацияЗакупки.НацРежим = доляРосТоваровСпецификацияИзвRow.НацРежим;
            спецификацияЗакупки.НаименованиеПеречняНацРежим = доляРосТоваровСпецификацияИзвRow.НаименованиеПеречняНацРежим;
        }

        /// <summary>
        /// The contract-side copy does the same: only the two НацРежим fields of the row are
        /// written to the tracked entity.
        /// </summary>
        private void СохранитьНацРежимВСпецификации(СпецификацияКонтракта спецификацияКонтракта,
            ДоляРосТоваровСпецификацияКонтрактаRow доляРосТоваровСпецификацияКонтрактаRow)
        {
            спецификацияКонтракта.НацРежим = доляРосТоваровСпецификацияКонтрактаRow.НацРежим;
            спецификацияКонтракта.НаименованиеПеречняНацРежим = доляРосТоваровСпецификацияКонтрактаRow.НаименованиеПеречняНацРежим;
        }
        #endregion
    }
}
