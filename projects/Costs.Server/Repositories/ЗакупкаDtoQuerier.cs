/*
 * Loads purchase rows (Закупка) as flat ЗакупкаDto objects through one NHibernate QueryOver query.
 * GetЗакупкаDtos first extends the requested property set, then AddAliases adds only the joins
 * that those properties or the filter depend on. GetЗакупкаToDtoProjectionBuilder then adds a
 * column only for each requested DTO property, and ApplyFilter narrows the rows when the filter is
 * switched on. NHibernate's AliasToBean transformer fills the DTOs, and PostProcess adds the year
 * and date values and reformats the supplier lists. The static alias fields tie these steps
 * together: a projection or filter on an alias only works if AddAliases or ApplyFilter joined that
 * alias in the same query.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NHibernate.Criterion;
using NHibernate.Criterion.Lambda;
using NHibernate.SqlCommand;
using ТипРазмещения = Mirivex.Domain.Standard_1_2.ТипРазмещения;
using ОснованиеЗакупкиВЗависимостиОтСпособаЗакупкиДоговорУЕдинственногоПоставщикаDto = Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП;

namespace Costs.Server.Repositories
{
    /// <summary>
    /// The only instance state is the session, so the joins, columns and filters of a call depend
    /// only on the arguments passed to GetЗакупкаDtos.
    /// </summary>
    public class ЗакупкаDtoQuerier
    {
        /// <summary>
        /// Every query built by this class starts from this session, and its results are loaded
        /// through it.
        /// </summary>
        private ISession session;

        /// <summary>
        /// Never assigned and never dereferenced. Expressions such as () =&gt; dto.Id are only read
        /// by NHibernate to take the member name, here "Id", which becomes the column alias that
        /// AliasToBean later matches to a DTO property.
        /// </summary>
        private static ЗакупкаDto dto = null;
        /// <summary>
        /// Root alias passed to session.QueryOver, so закупкаAlias.X in a projection or filter
        /// refers to the same row as x.X in a lambda on the query.
        /// </summary>
        private static Закупка закупкаAlias = null;
        /// <summary>
        /// Like the other alias fields, these are null placeholders whose names NHibernate reads
        /// from the lambdas. An alias is usable in a Select or Where only after a JoinAlias call
        /// that binds it has been added to the same query.
        /// </summary>
        private static ПланированиеЗакупки планированиеЗакупкиAlias = null;
        private static ПланированиеЗакупкиCache планированиеЗакупкиCacheAlias = null;
        private static ОрганизаторТоргов организаторТорговAlias = null;
        private static ПроведениеЗакупки проведениеЗакупкиAlias = null;
        private static Заказчик заказчикAlias = null;
        private static Costs.Domain.Справочники.ОтветственноеЛицо ответственноеЛицоAlias = null;
        private static ИнформацияОбИнтеграцииСООС информацияОбИнтеграцииСООСAlias = null;
        private static Контракт контрактAlias = null;
        private static КонтрактCache контрактCacheAlias = null;
        /// <summary>
        /// Bound only in ApplyFilter, and only when ГодАктивности is set. It is not referenced by
        /// any projection.
        /// </summary>
        private static ГодАктивностиЗакупки годАктивностиЗакупкиAlias = null;
        private static СпособЗакупки способЗакупкиAlias = null;
        private static ЗапросЦен запросЦенAlias = null;
        /// <summary>
        /// A separate alias for the same entity type as ответственноеЛицоAlias. That type is joined
        /// twice, once from the Закупка and once from its ЗапросЦен, and each join needs its own
        /// alias so that their columns stay apart.
        /// </summary>
        private static Costs.Domain.Справочники.ОтветственноеЛицо запросЦенОтветственноеЛицоAlias = null;

        /// <summary>
        /// Stores the session for later queries and does no other work.
        /// </summary>
        public ЗакупкаDtoQuerier(ISession session)
        {
            this.session = session;
        }

        /// <summary>
        /// Runs the whole pipeline in a fixed order: extend properties, join, project, filter,
        /// execute, post-process. текущийГод and now are not used in the SQL; PostProcess only
        /// copies them onto each returned DTO.
        /// </summary>
        public IList<ЗакупкаDto> GetЗакупкаDtos(ЗакупкаDtoFilter filter, ЗакупкаDtoProperties закупкаDtoProperties, int текущийГод, DateTime now)
        {
            // Must run before AddAliases and the projection, because both read
            // закупкаDtoProperties to decide which joins and columns to add. If this ran later, a
            // property added here could get a column whose alias was never joined.
            закупкаDtoProperties.AddDependentProps();
            // The filter is passed even when ПрименятьФильтр is false, so filter dependencies can
            // still add joins that ApplyFilter then never uses.
            var query = AddAliases(filter, закупкаDtoProperties);

            // Only the columns chosen by the projection builder reach the result. Each DTO
            // property without a projection keeps its default value.
            query = query.SelectList(builder => GetЗакупкаToDtoProjectionBuilder(builder, закупкаDtoProperties));

            // With ПрименятьФильтр false, ApplyFilter is skipped, so every Закупка passing the
            // joins is returned. That includes the inner join to Заказчик when it is added.
            if (filter.ПрименятьФильтр)
            {
                query = ApplyFilter(query, filter);
            }

            // AliasToBean sets each DTO property whose name equals a column alias from WithAlias.
            // For this reason every projection must be given an alias that names a settable
            // ЗакупкаDto member.
            var list = query
                .TransformUsing(
                    NHibernate.Transform.Transformers.AliasToBean<ЗакупкаDto>()
                )
                .List<ЗакупкаDto>();

            // The loaded DTOs are changed in place. The returned list is the same list that List
            // produced.
            foreach (var x in list)
            {
                PostProcess(x, текущийГод, now);
            }

            return list;
        }

        /// <summary>
        /// Adds the values that do not come from the database and turns the semicolon-separated
        /// supplier fields into comma-separated text. Only these five supplier fields are
        /// converted; the other supplier columns are returned as stored.
        /// </summary>
        private static void PostProcess(ЗакупкаDto x, int текущийГод, DateTime now)
        {
            x.ТекущийГод = текущийГод;
            // Example: a stored ИНН value "7701;;7702;" becomes "7701, 7702". The empty pieces are
            // dropped and ", " is placed between the remaining ones.
            x.Поставщики_Инн = ChangeSeparators(";", ", ", x.Поставщики_Инн);
            x.Поставщики_Кпп = ChangeSeparators(";", ", ", x.Поставщики_Кпп);
            x.Поставщики_ТипПоставщика = ChangeSeparators(";", ", ", x.Поставщики_ТипПоставщика);
            x.Поставщики_Организационно_правовая_форма = ChangeSeparators(";", ", ", x.Поставщики_Организационно_правовая_форма);
            x.Поставщики_СтатусныеСвойства = ChangeSeparators(";", ", ", x.Поставщики_СтатусныеСвойства);
            // Only the date part of now is kept, so Today has a time of midnight whatever time was
            // passed in.
            x.Today = now.Date;
        }

        /// <summary>
        /// Splits input on inputSeparator and joins the pieces with outputSeparator. Empty pieces
        /// disappear, so leading, trailing or doubled separators leave no stray output separators.
        /// </summary>
        private static string ChangeSeparators(string inputSeparator, string outputSeparator, string input)
        {
            // A null value stays null instead of becoming an empty string, so a DTO field that had
            // no value still has none after PostProcess.
            if (input == null)
            {
                return input;
            }

            // For an empty string or a string made only of separators, such as ";;", Split yields
            // no parts and String.Join returns an empty string.
            var parts = input.Split(new string[] { inputSeparator }, StringSplitOptions.RemoveEmptyEntries);
            return String.Join(outputSeparator, parts);
        }

        /// <summary>
        /// Builds the root query and adds each group of joins only when the requested properties or
        /// the filter need it, which keeps unneeded tables out of the SQL. Each condition checks
        /// both ЗакупкаDtoPropertyDependencies and ЗакупкаDtoFilterDependencies, because
        /// projections and filters both refer to these aliases.
        /// </summary>
        private IQueryOver<Закупка, Закупка> AddAliases(ЗакупкаDtoFilter filter, ЗакупкаDtoProperties закупкаDtoProperties)
        {
            // Binds the root to закупкаAlias so that the later projections and ApplyFilter can
            // refer to the root through that alias.
            IQueryOver<Закупка, Закупка> query = session.QueryOver(() => закупкаAlias);

            // Planning data (ПланированиеЗакупки) is joined together with its cache and its
            // organiser in one group, because their joins are made from планированиеЗакупкиAlias.
            if (ЗакупкаRepositoryImpl.ЗакупкаDtoPropertyDependencies.NeedПланированиеЗакупки(закупкаDtoProperties)
            || ЗакупкаRepositoryImpl.ЗакупкаDtoFilterDependencies.NeedПланированиеЗакупки(filter))
            {
                // All three are left outer joins, so a Закупка without a planning record is still
                // returned, with null planning, cache and organiser columns. The second and third
                // joins start from планированиеЗакупкиAlias, which is why they must follow the
                // first.
                query = query.JoinAlias(z => z.ExplicitSpecifiedПланированиеЗакупки, () => планированиеЗакупкиAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                    .JoinAlias(z => планированиеЗакупкиAlias.ПланированиеCache, () => планированиеЗакупкиCacheAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                    .JoinAlias(z => планированиеЗакупкиAlias.ОрганизаторТоргов, () => организаторТорговAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin);
            }

            if (ЗакупкаRepositoryImpl.ЗакупкаDtoPropertyDependencies.NeedПроведениеЗакупки(закупкаDtoProperties)
            || ЗакупкаRepositoryImpl.ЗакупкаDtoFilterDependencies.NeedПроведениеЗакупки(filter))
            {
                // Left outer join, so a Закупка without a ПроведениеЗакупки still appears, with
                // null values for these columns.
                query = query.JoinAlias(z => z.ExplicitSpecifiedПроведениеЗакупки, () => проведениеЗакупкиAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin);
            }

            if (ЗакупкаRepositoryImpl.ЗакупкаDtoPropertyDependencies.NeedЗаказчик(закупкаDtoProperties)
            || ЗакупкаRepositoryImpl.ЗакупкаDtoFilterDependencies.NeedЗаказчик(filter))
            {
                // JoinAlias without a join type makes an inner join in NHibernate, so while this
                // join is present any Закупка without a Заказчик is left out of the result.
                query = query.JoinAlias(x => x.Заказчик, () => заказчикAlias);
            }

            if (ЗакупкаRepositoryImpl.ЗакупкаDtoPropertyDependencies.NeedОтветственноеЛицо(закупкаDtoProperties)
            || ЗакупкаRepositoryImpl.ЗакупкаDtoFilterDependencies.NeedОтветственноеЛицо(filter))
            {
                // Left outer join, so a missing responsible person only produces null values for
                // the ОтветственноеЛицо_ columns.
                query = query.JoinAlias(x => x.ОтветственноеЛицо, () => ответственноеЛицоAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin);
            }

            if (ЗакупкаRepositoryImpl.ЗакупкаDtoPropertyDependencies.NeedИнформацияОбИнтеграцииСООС(закупкаDtoProperties)
            || ЗакупкаRepositoryImpl.ЗакупкаDtoFilterDependencies.NeedИнформацияОбИнтеграцииСООС(filter))
            {
                // Left outer join. Both the registry-number projections and the Извещение_ИКЗ
                // projection read from this alias.
                query = query.JoinAlias(x => x.ИнформацияОбИнтеграцииСООС, () => информацияОбИнтеграцииСООСAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin);
            }

            // All Поставщики_ columns are projected from контрактCacheAlias, so a request that
            // wants only supplier fields still needs the contract and contract-cache joins added
            // below.
            var need_supplier = ЗакупкаRepositoryImpl.ЗакупкаDtoPropertyDependencies.NeedПоставщикВКонтракте(закупкаDtoProperties);
            if (ЗакупкаRepositoryImpl.ЗакупкаDtoPropertyDependencies.NeedКонтракт(закупкаDtoProperties)
            || ЗакупкаRepositoryImpl.ЗакупкаDtoFilterDependencies.NeedКонтракт(filter)
            || need_supplier)
            {
                // The contract cache is joined from контрактAlias, so it can only be reached
                // through the contract. Both joins are left outer, so a Закупка without a contract
                // keeps its row, with null contract and cache columns.
                query = query.JoinAlias(x => x.Контракт, () => контрактAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                    .JoinAlias(x => контрактAlias.КонтрактCache, () => контрактCacheAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin);
            }
            // Added with no condition, so способЗакупкиAlias is always available to the
            // projections and to the Закон and ПрямойДоговорИМалыйОбъемПо223ФЗИлиДнр filters. A
            // left outer join never removes a row.
            query = query.JoinAlias(x => x.СпособЗакупки, () => способЗакупкиAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin);

            if (ЗакупкаRepositoryImpl.ЗакупкаDtoPropertyDependencies.NeedЗапросЦен(закупкаDtoProperties)
            || ЗакупкаRepositoryImpl.ЗакупкаDtoFilterDependencies.NeedЗапросЦен(filter))
            {
                // The second join reaches the price request's responsible person through
                // запросЦенAlias and binds it to запросЦенОтветственноеЛицоAlias. Both joins are
                // left outer.
                query = query.JoinAlias(x => x.ЗапросЦен, () => запросЦенAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                    .JoinAlias(x => запросЦенAlias.ОтветственноеЛицо, () => запросЦенОтветственноеЛицоAlias, NHibernate.SqlCommand.JoinType.LeftOuterJoin);
            }

            // The returned query has joins but no projection yet. GetЗакупкаDtos then adds the
            // projection and, if enabled, the filter.
            return query;
        }

        /// <summary>
        /// Adds one projection for each requested DTO property and maps it to the DTO member of the
        /// same name. A projection on a joined alias only works if AddAliases added that alias's
        /// join, so a new column on a joined entity also needs a matching dependency check there.
        /// </summary>
        private QueryOverProjectionBuilder<Закупка> GetЗакупкаToDtoProjectionBuilder(
            QueryOverProjectionBuilder<Закупка> builder,
            ЗакупкаDtoProperties закупкаDtoProperties)
        {
            // Wraps the same builder. Each BuilderBuilder.Select call adds its column only when
            // the property is requested, while the direct builder.Select calls below always add
            // theirs.
            var builderBuilder = new BuilderBuilder(builder, закупкаDtoProperties);

            // Id and Заказчик_Id are projected no matter which properties were requested, so every
            // returned DTO carries both.
            builder.Select(x => x.Id)
                .WithAlias(() => dto.Id);

            builder.Select(x => x.Заказчик.Id)
                .WithAlias(() => dto.Заказчик_Id);

            // Takes the identifier through the root's association path, while the name fields
            // below need ответственноеЛицоAlias and so need its join.
            builderBuilder.Select(x => x.ОтветственноеЛицо.Id, () => dto.ОтветственноеЛицо_Id);
            builderBuilder.Select(x => ответственноеЛицоAlias.Должность, () => dto.ОтветственноеЛицо_Должность);
            builderBuilder.Select(x => ответственноеЛицоAlias.Имя, () => dto.ОтветственноеЛицо_Имя);
            builderBuilder.Select(x => ответственноеЛицоAlias.Комментарий, () => dto.ОтветственноеЛицо_Комментарий);
            builderBuilder.Select(x => ответственноеЛицоAlias.Отчество, () => dto.ОтветственноеЛицо_Отчество);
            builderBuilder.Select(x => ответственноеЛицоAlias.Фамилия, () => dto.ОтветственноеЛицо_Фамилия);

            builderBuilder.Select(x => x.EntityCreationUtc, () => dto.EntityCreationUtc);
            builderBuilder.Select(x => x.EntityModificationUtc, () => dto.EntityModificationUtc);
            builderBuilder.Select(x => x.МноголотоваяЗакупка, () => dto.Многолотовая);
            builderBuilder.Select(x => x.ЗакупкаОтменена, () => dto.Закупка_отменена);
            builderBuilder.Select(x => x.ОснованиеЗаключенияКонтрактаЕП, () => dto.ОснованиеЗаключенияКонтрактаЕП);
            // The customer's name comes from заказчикAlias, so requesting it needs the inner
            // Заказчик join, and with it any Закупка without a customer drops out of the result.
            builderBuilder.Select(x => заказчикAlias.Наименование, () => dto.Заказчик_Наименование);
            builderBuilder.Select(x => x.Cache_СтранаПроизводителя, () => dto.СтранаПроизводителя);

            // These Json columns are copied as stored strings. Nothing in this class parses them.
            builderBuilder.Select(x => x.Cache_ПланОплатыЗакупкиJson, () => dto.Запланировано_выплатить_в_году_по_закупке_Json);
            builderBuilder.Select(x => x.Cache_ПланОплатыКонтрактаJson, () => dto.Запланировано_выплатить_в_году_по_контракту_Json);
            builderBuilder.Select(x => x.Cache_ОплатыПоДатеОплатыJson, () => dto.Фактически_оплачено_в_году_по_дате_документа_Json);
            builderBuilder.Select(x => x.Cache_ВозвратыПоДатеJson, () => dto.Возвраты_в_году_по_дате_документа_Json);
            builderBuilder.Select(x => x.Cache_ПереплатыПоДатеJson, () => dto.Переплаты_в_году_по_дате_документа_Json);

            builderBuilder.Select(x => x.Cache_Антидемпинг, () => dto.НеобходимоПрименитьАнтидемпинговыеМеры);

            // The Csv cache columns are also passed through unchanged. PostProcess reformats only
            // the five supplier fields.
            builderBuilder.Select(x => x.Cache_СпецификацииCsv, () => dto.Спецификации);
            builderBuilder.Select(x => x.Cache_ВидыРасходовCsv, () => dto.Виды_расходов);
            builderBuilder.Select(x => x.Cache_ИсточникиФинансированияCsv, () => dto.Источники_финансирования);
            builderBuilder.Select(x => x.Cache_КатегорияРасходовCsv, () => dto.Категория_расходов_закупки);
            builderBuilder.Select(x => x.Cache_КбкCsv, () => dto.КБК);
            builderBuilder.Select(x => x.Cache_ПодразделенияCsv, () => dto.Подразделения);
            builderBuilder.Select(x => x.Cache_СтатьяCsv, () => dto.Статьи);
            builderBuilder.Select(x => x.Cache_МестаПоставкиCsv, () => dto.Места_поставки);
            builderBuilder.Select(x => x.Cache_МестаПоставкиГарCsv, () => dto.Места_поставки_Гар);
            builderBuilder.Select(x => x.Cache_КодыКладрCsv, () => dto.Коды_кладр);

            // The identifier is read through the root's association path, while the other
            // method-of-purchase fields come from the always-joined способЗакупкиAlias.
            builderBuilder.Select(x => x.СпособЗакупки.Id, () => dto.СпособЗакупки_Id);
            builderBuilder.Select(x => способЗакупкиAlias.Наименование, () => dto.Способ_закупки_Наименование);
            builderBuilder.Select(x => способЗакупкиAlias.ВЭлектроннойФорме, () => dto.Способ_закупки_ВЭлектроннойФорме);
            builderBuilder.Select(x => способЗакупкиAlias.ПоСтатье111, () => dto.Способ_закупки_статья111);
            builderBuilder.Select(x => способЗакупкиAlias.Закон, () => dto.Способ_закупки_Закон);
            builderBuilder.Select(x => способЗакупкиAlias.ПодтипРазмещения, () => dto.Способ_закупки_ПодтипРазмещения);
            builderBuilder.Select(x => способЗакупкиAlias.СлучайРазмещения, () => dto.Способ_закупки_СлучайРазмещения);
            builderBuilder.Select(x => способЗакупкиAlias.ТипРазмещения, () => dto.Способ_закупки_ТипРазмещения);
            builderBuilder.Select(x => способЗакупкиAlias.Перманентный, () => dto.Способ_закупки_Перманентный);
            builderBuilder.Select(x => способЗакупкиAlias.Актуальный, () => dto.Способ_закупки_Актуальный);
            builderBuilder.Select(x => способЗакупкиAlias.КодыВЕисЧерезЗапятую, () => dto.Способ_закупки_КодВЕис);
            builderBuilder.Select(x => способЗакупкиAlias.ГлавныйКодВЕис, () => dto.Способ_закупки_ГлавныйКодВЕис);

            // Registry numbers from the integration record. When the Закупка has no such record,
            // these come back null through the left outer join.
            builderBuilder.Select(x => информацияОбИнтеграцииСООСAlias.РеестровыйНомерЗакупки, () => dto.Реестровый_номер_закупки_на_ООС);
            builderBuilder.Select(x => информацияОбИнтеграцииСООСAlias.РеестровыйНомерППГ, () => dto.Номер_позиции_в_ПГ);
            builderBuilder.Select(x => информацияОбИнтеграцииСООСAlias.НомерЗакупкиВРамкахППЗ, () => dto.Номер_закупки_в_рамках_ППЗ);
            builderBuilder.Select(x => информацияОбИнтеграцииСООСAlias.ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc, () => dto.ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc);

            // All of these planning fields read from планированиеЗакупкиAlias, so for a Закупка
            // without a planning record they are null.
            builderBuilder.Select(x => планированиеЗакупкиAlias.Название, () => dto.Название_закупки);
            builderBuilder.Select(x => планированиеЗакупкиAlias.НомерЗакупки, () => dto.Номер_закупки);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ОКВЭД, () => dto.ОКВЭД);
            builderBuilder.Select(x => планированиеЗакупкиAlias.Примечание, () => dto.Примечание);
            builderBuilder.Select(x => планированиеЗакупкиAlias.СрокИсполненияКонтракта, () => dto.Срок_исполнения_контракта_в_описании_изв);
            builderBuilder.Select(x => планированиеЗакупкиAlias.СрокИсполненияКонтрактаИзЭтапаИсполнения, () => dto.Срок_исполнения_контракта_в_этапах_изв);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ОтносительныеСрокиВДняхСДатыЗаключения, () => dto.Срок_исполнения_контракта_относительный_в_изв);
            // Dotted paths such as ПреференцииИТребования.X reach nested values of the joined
            // planning record through the alias. No separate join is added for them here.
            builderBuilder.Select(x => планированиеЗакупкиAlias.ПреференцииИТребования.ПреференцииТРУизТС, () => dto.Предоставляются_преференции_ТРУ_из_ТС);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ПреференцииИТребования.ЗапретНаИностранныеТовары, () => dto.ЗапретНаИностранныеТовары);
            builderBuilder.Select(x => планированиеЗакупкиAlias.СрокиПоставки, () => dto.Срок_поставки);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ПреференцииИТребования.ПриоритетУчреждениямУголовнойСистемы, () => dto.ПреференцииУИС);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ПреференцииИТребования.ПриоритетОрганизациямИнвалидов, () => dto.ПриоритетОрганизациямИнвалидов);
            builderBuilder.Select(x => планированиеЗакупкиAlias.НомерБюджетногоОбязательства, () => dto.Номер_Бюджетного_Обязательства);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ДатаБюджетногоОбязательства, () => dto.Дата_Бюджетного_Обязательства);
            builderBuilder.Select(x => планированиеЗакупкиAlias.НевозможноОпределитьКоличество, () => dto.Извещение_НевозможноОпределитьКоличество);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ДатаПубликации, () => dto.Извещение_ДатаПубликации);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ПреференцииИТребования.СМПиСОНО, () => dto.Размещается_у_СМП_и_СОНО);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ПреференцииИТребования.ПреференцияСМПиСОНО, () => dto.Размещается_у_СМП_и_СОНО_ПоСтатье30);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ЭлектронноТорговаяПлощадка.Name, () => dto.ЭТП_name);
            // Organiser fields come from организаторТорговAlias, which AddAliases joins from the
            // planning record, so they are null when either the planning record or its organiser
            // is missing.
            builderBuilder.Select(x => организаторТорговAlias.Наименование, () => dto.Организатор_совместных_торгов_наименование);
            builderBuilder.Select(x => организаторТорговAlias.РеестровыйНомерВСПЗ, () => dto.Организатор_совместных_торгов_спз);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ПреференцииИТребования.ПриоритетПривлекающимСМП, () => dto.ПривлекающимСМП);

            builderBuilder.Select(x => планированиеЗакупкиAlias.Требования223.НеВключениеВПланЗакупки, () => dto.Требования223_НеВключениеВПланЗакупки);
            builderBuilder.Select(x => планированиеЗакупкиAlias.Требования223.ОтсутствиеВРеестреНедобросовестных, () => dto.Требования223_ОтсутствиеВРеестреНедобросовестных);
            builderBuilder.Select(x => планированиеЗакупкиAlias.Требования223.ПривлекающимСМП, () => dto.Требования223_ПривлекающимСМП);
            builderBuilder.Select(x => планированиеЗакупкиAlias.Требования223.ТолькоСмпИСсп, () => dto.Требования223_ТолькоСмпИСсп);
            builderBuilder.Select(x => планированиеЗакупкиAlias.СовместныеТорги, () => dto.СовместныеТорги);

            // Values from the planning cache, joined in the same group as the planning record.
            builderBuilder.Select(x => планированиеЗакупкиCacheAlias.CalculatedНМЦК, () => dto.Извещение_НМЦК);
            builderBuilder.Select(x => планированиеЗакупкиCacheAlias.ОкпдКтруCsv, () => dto.ОкпдИлиКтруИзИзвещения);
            builderBuilder.Select(x => планированиеЗакупкиCacheAlias.НпаПоСтатье14Строкой, () => dto.НпаПоСтатье14Строкой);
            builderBuilder.Select(x => планированиеЗакупкиCacheAlias.ЦелеваяСтатьяВИзвещении, () => dto.ЦелеваяСтатьяВИзвещении);
            builderBuilder.Select(x => планированиеЗакупкиCacheAlias.СуммаИзвещенияПоЦелевойСтатье, () => dto.СуммаИзвещенияПоЦелевойСтатье);
            builderBuilder.Select(x => планированиеЗакупкиCacheAlias.ЗакупкаНаркотическихЛекПрепаратов, () => dto.ЗакупкаНаркотическихЛекПрепаратов);

            // Each security kind (bid, contract, quality guarantee) is projected as a pair of
            // amount and amount type.
            builderBuilder.Select(x => планированиеЗакупкиAlias.ОбеспечениеЗаявок.РазмерОбеспечения, () => dto.ОбеспечениеЗаявок_РазмерОбеспечения);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ОбеспечениеЗаявок.ТипРазмераОбеспечения, () => dto.ОбеспечениеЗаявок_ТипРазмераОбеспечения);

            builderBuilder.Select(x => планированиеЗакупкиAlias.ОбеспечениеИсполненияКонтракта.РазмерОбеспечения, () => dto.ОбеспечениеКонтрактаВИзвещении_РазмерОбеспечения);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ОбеспечениеИсполненияКонтракта.ТипРазмераОбеспечения, () => dto.ОбеспечениеКонтрактаВИзвещении_ТипРазмераОбеспечения);

            builderBuilder.Select(x => планированиеЗакупкиAlias.ОбеспечениеГарантииКачества.РазмерОбеспечения, () => dto.ОбеспечениеГарантииВИзвещении_РазмерОбеспечения);
            builderBuilder.Select(x => планированиеЗакупкиAlias.ОбеспечениеГарантииКачества.ТипРазмераОбеспечения, () => dto.ОбеспечениеГарантииВИзвещении_ТипРазмераОбеспечения);

            // Result and bid counts come from the left-joined ПроведениеЗакупки, so they are null
            // when there is no such record.
            builderBuilder.Select(x => проведениеЗакупкиAlias.РезультатПроведения, () => dto.Результат_проведения);
            builderBuilder.Select(x => проведениеЗакупкиAlias.НомерПротокола, () => dto.Номер_протокола);
            builderBuilder.Select(x => проведениеЗакупкиAlias.ДатаПроведения, () => dto.Дата_проведения);
            builderBuilder.Select(x => проведениеЗакупкиAlias.Cache_ЗаявкиCount, () => dto.Количество_поступивших_заявок);
            builderBuilder.Select(x => проведениеЗакупкиAlias.Cache_НедопущенныеЗаявкиCount, () => dto.Количество_недопущенных_заявок);
            builderBuilder.Select(x => проведениеЗакупкиAlias.Cache_ОтозванныеЗаявкиCount, () => dto.Количество_отозванных_заявок);
            builderBuilder.Select(x => проведениеЗакупкиAlias.Cache_НеявившиесяЗаявкиCount, () => dto.Количество_неявившихся_на_аукцион);

            // Contract fields read from контрактAlias. When the Закупка has no contract they are
            // null.
            builderBuilder.Select(x => контрактAlias.НомерДоговора, () => dto.Номер_контракта);
            builderBuilder.Select(x => контрактAlias.ВнутреннийНомер, () => dto.Внутренний_номер_контракта);

            builderBuilder.Select(x => контрактAlias.РеестровыйНомерКонтракта, () => dto.Реестровый_номер_контракта);
            builderBuilder.Select(x => контрактAlias.ДатаЗаключения, () => dto.Дата_заключения_контракта);
            builderBuilder.Select(x => контрактAlias.БезБумажногоДоговора, () => dto.Без_бумажного_договора);
            builderBuilder.Select(x => контрактAlias.Примечания, () => dto.Примечание_контракта);
            builderBuilder.Select(x => контрактAlias.ОснованиеЗаключения, () => dto.Реквизиты_документа_подтверждающего_основание_заключения_контракта);
            builderBuilder.Select(x => контрактAlias.ПроцентРаботПоСубподряду, () => dto.Процент_работ_по_субподряду);
            builderBuilder.Select(x => контрактAlias.СтатусПоставщика, () => dto.СтатусПоставщика);

            builderBuilder.Select(x => контрактAlias.ВидОбеспеченияКонтракта, () => dto.СпособОбеспеченияИсполненияКонтрактаВКонтракте);
            builderBuilder.Select(x => контрактAlias.СуммаОбеспеченияКонтракта, () => dto.СуммаОбеспеченияИсполненияКонтрактаВКонтрактеВнесениемСредств);
            builderBuilder.Select(x => контрактAlias.СуммаОбеспеченияБанковскойГарантии, () => dto.СуммаОбеспеченияИсполненияКонтрактаВКонтрактеБанковскойГарантией);

            builderBuilder.Select(x => контрактAlias.ПредметКонтракта, () => dto.ПредметКонтракта);

            builderBuilder.Select(x => контрактAlias.ГарантииКачестваТРУ.СрокДо, () => dto.ГарантииКачестваТРУ_СрокДо);
            builderBuilder.Select(x => контрактAlias.ГарантииКачестваТРУ.СрокС, () => dto.ГарантииКачестваТРУ_СрокС);
            builderBuilder.Select(x => контрактAlias.ГарантииКачестваТРУ.СрокТекстом, () => dto.ГарантииКачестваТРУ_СрокТекстом);
            builderBuilder.Select(x => контрактAlias.ГарантииКачестваТРУ.ВидОбеспечения, () => dto.СпособОбеспеченияГарантииКачестваТруВКонтракте);
            builderBuilder.Select(x => контрактAlias.ГарантииКачестваТРУ.СуммаОбеспечения, () => dto.СуммаОбеспеченияИсполненияГарантииКачестваВКонтракте);
            builderBuilder.Select(x => контрактAlias.ГарантииКачестваТРУ.РеестровыйНомерБГ, () => dto.ГарантииКачестваТРУ_РеестровыйНомерБГ);
            builderBuilder.Select(x => контрактAlias.ГарантииКачестваТРУ.ТребованияКГарантииПроизводителяТовара, () => dto.ГарантииКачестваТРУ_ТребованияКГарантииПроизводителяТовара);
            builderBuilder.Select(x => контрактAlias.ГарантииКачестваТРУ.ТребованияКГарантийномуОбслуживаниюТовара, () => dto.ГарантииКачестваТРУ_ТребованияКГарантийномуОбслуживаниюТовара);
            builderBuilder.Select(x => контрактAlias.ГарантииКачестваТРУ.ТребуетсяОбеспечениеИсполненияОбязательств, () => dto.ГарантииКачестваТРУ_ТребуетсяОбеспечениеИсполненияОбязательств);

            builderBuilder.Select(x => контрактAlias.НевозможноОпределитьКоличество, () => dto.Контракт_НевозможноОпределитьКоличество);
            // The contract's own Id is projected only when requested, unlike the always-present Id
            // and Заказчик_Id.
            builderBuilder.Select(x => контрактAlias.Id, () => dto.КонтрактId);
            builderBuilder.Select(x => контрактAlias.ЕдиницаИзмеренияРазмераАванса, () => dto.Контракт_ЕдиницаИзмеренияРазмераАванса);
            builderBuilder.Select(x => контрактAlias.РазмерАванса, () => dto.Контракт_РазмерАванса);

            builderBuilder.Select(x => контрактAlias.ЗакрытНаСайтеГосЗакупок, () => dto.Контракт_закрыт_на_сайте_госзакупок);
            builderBuilder.Select(x => контрактAlias.ЯвноУказаннаяНачальнаяСуммаДоговора, () => dto.Контракт_ЯвноУказаннаяНачальнаяСуммаДоговора);
            builderBuilder.Select(x => контрактAlias.ЦенаКонтракта, () => dto.Контракт_Цена);

            builderBuilder.Select(x => контрактAlias.UrlEis223, () => dto.UrlEis223);

            // Contract-cache values, reachable only through the контрактAlias join chain added in
            // AddAliases.
            builderBuilder.Select(x => контрактCacheAlias.СпецификацииСумма, () => dto.Контракт_Спецификации_Сумма);
            builderBuilder.Select(x => контрактCacheAlias.ПоставленоНаСумму, () => dto.Поставлено_на_сумму);
            builderBuilder.Select(x => контрактCacheAlias.ПериодИсполненияНачалоДействия, () => dto.Начало_действия_контракта);
            builderBuilder.Select(x => контрактCacheAlias.ПериодИсполненияОкончаниеДействия, () => dto.Окончание_действия_контракта);
            builderBuilder.Select(x => контрактCacheAlias.ДатаРасторжения, () => dto.Дата_расторжения_контракта);
            builderBuilder.Select(x => контрактCacheAlias.ПричинаРасторженияКонтрактаCode, () => dto.Причина_расторжения_контракта_Code);
            builderBuilder.Select(x => контрактCacheAlias.ПричинаРасторженияКонтрактаДоп, () => dto.Причина_расторжения_контракта_доп);
            builderBuilder.Select(x => контрактCacheAlias.ДатаПолнойОплаты, () => dto.Дата_полной_оплаты);
            builderBuilder.Select(x => контрактCacheAlias.ДатаПоследнейОплаты, () => dto.Дата_последней_оплаты);
            builderBuilder.Select(x => контрактCacheAlias.ДатаПоследнейПоставки, () => dto.Дата_последней_поставки);
            builderBuilder.Select(x => контрактCacheAlias.ДатаПоследнегоДопСоглашения, () => dto.Дата_заключения_последнего_доп_соглашения);
            builderBuilder.Select(x => контрактCacheAlias.ЗначениеНДСВРублях, () => dto.НДС);
            builderBuilder.Select(x => контрактCacheAlias.СуммаПоИтогуРасторжения, () => dto.Сумма_контракта_с_учетом_расторжения);
            builderBuilder.Select(x => контрактCacheAlias.ОплаченнаяСумма, () => dto.Контракт_оплачен_на_сумму);
            builderBuilder.Select(x => контрактCacheAlias.СуммаВозвратов, () => dto.Сумма_возвратов);
            builderBuilder.Select(x => контрактCacheAlias.ЭтапыКонтракта, () => dto.ЭтапыКонтракта);
            builderBuilder.Select(x => контрактCacheAlias.СуммыНачисленнойНеустойкиПоГодамJson, () => dto.СуммыНачисленнойНеустойкиПоГодамJson);
            builderBuilder.Select(x => контрактCacheAlias.ПоставленоНаСуммуВвыбранномГодуJson, () => dto.ПоставленоНаСуммуВВыбранномГодуJson);
            builderBuilder.Select(x => контрактCacheAlias.ОплаченннаяНеустойкаПоДатеJson, () => dto.Оплаченнная_неустойка_в_году_по_дате_документа_Json);
            builderBuilder.Select(x => контрактCacheAlias.СписаннаяНеустойкаПоДатеJson, () => dto.Списанная_неустойка_в_году_Json);
            // Reads the root row through закупкаAlias, so it does not depend on the contract
            // joins, even though it stands among the contract-cache projections.
            builderBuilder.Select(x => закупкаAlias.Cache_ИсполнениеЗавершено, () => dto.Исполнение_завершено);
            builderBuilder.Select(x => контрактCacheAlias.ОкпдКтруCsv, () => dto.ОкпдИлиКтруИзКонтракта);
            builderBuilder.Select(x => контрактCacheAlias.СодержитМедИзделие, () => dto.Содержит_Мед_Изделие);
            builderBuilder.Select(x => контрактCacheAlias.СодержитЛП, () => dto.Содержит_ЛП);
            builderBuilder.Select(x => контрактCacheAlias.ПланОплатыСуммаНацПроект, () => dto.ПланОплатыСуммаНацПроект);
            builderBuilder.Select(x => контрактCacheAlias.ПланОплатыЦелеваяСтатьяНацПроектCsv, () => dto.ПланОплатыЦелеваяСтатьяНацПроектCsv);
            builderBuilder.Select(x => контрактCacheAlias.НомерЛицевогоСчетаЗаказчика, () => dto.НомерЛицевогоСчетаЗаказчика);
            builderBuilder.Select(x => контрактCacheAlias.СтатусИсполнения, () => dto.СтатусИсполнения);
            builderBuilder.Select(x => контрактCacheAlias.ЭкономияПриРасторжении, () => dto.Контракт_ЭкономияПриРасторжении);
            // This ИКЗ comes from the contract, while the next one comes from the integration
            // record, so the two values need different joins.
            builderBuilder.Select(x => контрактAlias.ИКЗДляПрямогоДоговора, () => dto.ИКЗДляПрямогоДоговора);
            builderBuilder.Select(x => информацияОбИнтеграцииСООСAlias.ИКЗ, () => dto.Извещение_ИКЗ);

            // These raw supplier columns hold semicolon-separated values. For ТипПоставщика,
            // ОргПравоваяФормаКод, КПП, ИНН and СтатусныеСвойства, PostProcess later changes the
            // separators to ", ".
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_ТипПоставщика, () => dto.Поставщики_ТипПоставщика);
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_Руководитель, () => dto.Поставщики_Руководитель);
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_Юр_адрес, () => dto.Поставщики_Юр_адрес);
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_Факт_адрес, () => dto.Поставщики_Факт_адрес);
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_ОргПравоваяФормаКод, () => dto.Поставщики_Организационно_правовая_форма);
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_Title, () => dto.Поставщики_Title);
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_КПП, () => dto.Поставщики_Кпп);
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_ИНН, () => dto.Поставщики_Инн);
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_СтатусныеСвойства, () => dto.Поставщики_СтатусныеСвойства);
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_Email, () => dto.Поставщики_Email);
            builderBuilder.Select(x => контрактCacheAlias.Поставщики_Телефон, () => dto.Поставщики_Телефон);

            // Price-request fields; they come back null when the Закупка has no ЗапросЦен.
            builderBuilder.Select(x => запросЦенAlias.ДатаСоздания, () => dto.ЗапросЦен_ДатаСоздания);
            builderBuilder.Select(x => запросЦенAlias.НаименованиеОбъектаЗакупки, () => dto.ЗапросЦен_НаименованиеОбъектаЗакупки);
            builderBuilder.Select(x => запросЦенAlias.RequestStartDate, () => dto.ЗапросЦен_RequestStartDate);
            builderBuilder.Select(x => запросЦенAlias.RequestEndDate, () => dto.ЗапросЦен_RequestEndDate);
            builderBuilder.Select(x => запросЦенAlias.МестоПредоставленияЦеновойИнформации, () => dto.ЗапросЦен_МестоПредоставленияЦеновойИнформации);
            // The identifier is read through a path on запросЦенAlias, while the name parts below
            // need the separate запросЦенОтветственноеЛицоAlias join.
            builderBuilder.Select(x => запросЦенAlias.ОтветственноеЛицо.Id, () => dto.ЗапросЦен_ОтветственноеЛицо_Id);
            builderBuilder.Select(x => запросЦенОтветственноеЛицоAlias.Имя, () => dto.ЗапросЦен_ОтветственноеЛицо_Имя);
            builderBuilder.Select(x => запросЦенОтветственноеЛицоAlias.Должность, () => dto.ЗапросЦен_ОтветственноеЛицо_Должность);
            builderBuilder.Select(x => запросЦенОтветственноеЛицоAlias.Комментарий, () => dto.ЗапросЦен_ОтветственноеЛицо_Комментарий);
            builderBuilder.Select(x => запросЦенОтветственноеЛицоAlias.Отчество, () => dto.ЗапросЦен_ОтветственноеЛицо_Отчество);
            builderBuilder.Select(x => запросЦенОтветственноеЛицоAlias.Фамилия, () => dto.ЗапросЦен_ОтветственноеЛицо_Фамилия);

            // Returns the same builder it was given, now carrying all the projections added above.
            return builder;
        }

        /// <summary>
        /// Adds a projection to the shared builder only when its DTO property is in the requested
        /// set. This keeps the SQL column list limited to what the caller asked for.
        /// </summary>
        private class BuilderBuilder
        {
            private QueryOverProjectionBuilder<Закупка> builder;
            private ЗакупкаDtoProperties закупкаDtoProperties;

            public BuilderBuilder(QueryOverProjectionBuilder<Закупка> builder, ЗакупкаDtoProperties закупкаDtoProperties)
            {
                this.builder = builder;
                this.закупкаDtoProperties = закупкаDtoProperties;
            }

            /// <summary>
            /// selectExpr picks the source value. dtoMemberExpr serves both as the key checked
            /// against the requested properties and as the column alias that AliasToBean uses to
            /// set the DTO member.
            /// </summary>
            public void Select(Expression<Func<Закупка, object>> selectExpr, Expression<Func<object>> dtoMemberExpr)
            {
                // When the property is not requested nothing is added, so the DTO member keeps its
                // default value after loading.
                if (закупкаDtoProperties.ContainsProperty(dtoMemberExpr))
                {
                    builder.Select(selectExpr)
                         .WithAlias(dtoMemberExpr);
                }
            }
        }

        /// <summary>
        /// Each criterion that is set adds a Where clause, and successive Where calls are combined
        /// with AND. A criterion left null adds nothing.
        /// </summary>
        private static IQueryOver<Закупка, Закупка> ApplyFilter(IQueryOver<Закупка, Закупка> query, ЗакупкаDtoFilter filter)
        {
            // A non-empty id list overrides every other criterion: the method returns right after
            // the IN restriction. A null or empty list falls through to the other checks.
            if (filter.ЗакупкаIds?.Any() == true)
            {
                query = query.Where(Restrictions.On(() => закупкаAlias.Id).IsIn(filter.ЗакупкаIds));
                return query;
            }

            if (filter.ЗаказчикId != null)
            {
                // Uses заказчикAlias, so the Заказчик join must have been added in AddAliases for
                // this condition to resolve.
                query = query.Where(() => заказчикAlias.Id == filter.ЗаказчикId);
            }

            if (filter.ЗаключенКонтракт != null)
            {
                // true keeps rows with a contract and false keeps rows without one; null has no
                // effect.
                if (filter.ЗаключенКонтракт.Value)
                {
                    query = query.Where(x => x.Контракт != null);
                }
                else
                {
                    query = query.Where(x => x.Контракт == null);
                }
            }

            if (filter.ЗапросЦен != null)
            {
                if (filter.ЗапросЦен.Value)
                {
                    query = query.Where(x => x.ЗапросЦен != null);
                }
                else
                {
                    query = query.Where(x => x.ЗапросЦен == null);
                }
            }

            if (filter.ЕстьИзвещение != null)
            {
                if (filter.ЕстьИзвещение.Value)
                {
                    // ЕстьИзвещение tests whether the explicitly specified planning record
                    // (ExplicitSpecifiedПланированиеЗакупки) is present.
                    query = query.Where(x => x.ExplicitSpecifiedПланированиеЗакупки != null);
                }
                else
                {
                    query = query.Where(x => x.ExplicitSpecifiedПланированиеЗакупки == null);
                }
            }

            if (filter.ИсключатьТолькоЗапросЦен != null && filter.ИсключатьТолькоЗапросЦен.Value)
            {
                // Drops rows that have only a price request. A row is kept if it has no ЗапросЦен,
                // or if it also has a planning record, a ПроведениеЗакупки or a contract, or is
                // cancelled. Example: a row with a ЗапросЦен, nothing else and ЗакупкаОтменена
                // false is removed; the same row with a contract is kept.
                query = query.Where(x => x.ЗапросЦен == null
                || x.ExplicitSpecifiedПланированиеЗакупки != null
                || x.ExplicitSpecifiedПроведениеЗакупки != null
                || x.Контракт != null
                || x.ЗакупкаОтменена == true);
            }

            if (filter.ЗакупкаОтменена != null)
            {
                // Compares with the nullable filter value directly. This branch runs only when
                // that value is not null.
                query = query.Where(x => x.ЗакупкаОтменена == filter.ЗакупкаОтменена);
            }

            if (filter.УказанРезультатПроведения != null)
            {
                if (filter.УказанРезультатПроведения.Value)
                {
                    // Because ПроведениеЗакупки is left joined, a Закупка without one gets a null
                    // РезультатПроведения. The false branch below therefore matches both rows
                    // without a ПроведениеЗакупки and rows with an empty result.
                    query = query.Where(() => проведениеЗакупкиAlias.РезультатПроведения != (РезультатПроведения?)null);
                }
                else
                {
                    query = query.Where(() => проведениеЗакупкиAlias.РезультатПроведения == (РезультатПроведения?)null);
                }
            }

            if (filter.ЗакрытНаЕИС != null)
            {
                // Uses контрактAlias. A Закупка without a contract has a null value here, so in
                // SQL it matches neither true nor false.
                query = query.Where(x => контрактAlias.ЗакрытНаСайтеГосЗакупок == filter.ЗакрытНаЕИС.Value);
            }

            if (filter.ИсполнениеЗавершено != null)
            {
                if (filter.ИсполнениеЗавершено.Value)
                {
                    query = query.Where(x => x.Cache_ИсполнениеЗавершено == true);
                }
                else
                {
                    // A null cache value counts as not finished, so false matches both null and
                    // false.
                    query = query.Where(x => x.Cache_ИсполнениеЗавершено == null || x.Cache_ИсполнениеЗавершено == false);
                }
            }

            if (filter.ПрямойДоговорИМалыйОбъемПо223ФЗ != null)
            {
                // Exact match on the cached flag. A null cached flag matches neither true nor
                // false.
                query = query.Where(x => x.Cache_ПрямойДоговорИлиМалыйОбъемПо223ФЗ == filter.ПрямойДоговорИМалыйОбъемПо223ФЗ.Value);
            }

            if (filter.ПрямойДоговорИМалыйОбъемПо223ФЗИлиДнр != null)
            {
                // A row also matches when its method is ЕдинственныйПоставщик with the base
                // Пункт_6_7_ч_1_ст_93_44ФЗ_ДНР. That second condition applies whichever boolean
                // the filter holds.
                query = query.Where(x => x.Cache_ПрямойДоговорИлиМалыйОбъемПо223ФЗ == filter.ПрямойДоговорИМалыйОбъемПо223ФЗИлиДнр
                || (способЗакупкиAlias.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик
                    && закупкаAlias.ОснованиеЗаключенияКонтрактаЕП == ОснованиеЗакупкиВЗависимостиОтСпособаЗакупкиДоговорУЕдинственногоПоставщикаDto.Пункт_6_7_ч_1_ст_93_44ФЗ_ДНР));
            }

            if (filter.Закон != null)
            {
                // Uses the always-joined способЗакупкиAlias, so no dependency check is needed for
                // this filter.
                query = query.Where(() => способЗакупкиAlias.Закон == filter.Закон.Value);
            }

            if (filter.ПубликацияВГоду != null)
            {
                // Matches on the cached publication year stored on the root row, so no planning
                // join is needed for this filter.
                query = query.Where(x => x.Cache_ДатаПубликацииГод == filter.ПубликацияВГоду.Value);
            }

            if (filter.ЗаключенСДаты != null)
            {
                // Both sides are cut to their date part, so the time of day is ignored. A contract
                // concluded at any hour on the start day passes.
                query = query.Where(x =>
                        контрактAlias.ДатаЗаключения.Date >= filter.ЗаключенСДаты.Value.Date
                    );
            }
            if (filter.ЗаключенПоДату != null)
            {
                // Together with ЗаключенСДаты this forms an inclusive range. Rows without a
                // contract have a null conclusion date and pass neither bound.
                query = query.Where(x =>
                        контрактAlias.ДатаЗаключения.Date <= filter.ЗаключенПоДату.Value.Date
                    );
            }

            if (filter.ГодАктивности != null)
            {
                // The only join added outside AddAliases. Because it is an inner join with a year
                // condition, a Закупка that has no activity-year entry equal to ГодАктивности is
                // left out of the result.
                query = query.JoinAlias(x => x.Cache_ГодыАктивности, () => годАктивностиЗакупкиAlias, NHibernate.SqlCommand.JoinType.InnerJoin)
                    .Where(() => годАктивностиЗакупкиAlias.ActivityYear == filter.ГодАктивности.Value);
            }
            // The returned query carries the added restrictions and, when ГодАктивности is set,
            // the extra activity-year join.
            return query;
        }
    }
}
