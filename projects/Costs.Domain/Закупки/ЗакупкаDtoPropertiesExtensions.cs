/*
 * Extension methods for a ЗакупкаDtoProperties set of ЗакупкаDto property names. They let callers
 * test for and add names by pointing at members with lambda expressions instead of strings, taking
 * each member's name from ReflectionHelper.GetMemberInfo. AddDependentProps widens a requested set
 * so that each trigger property brings in the companion properties listed for it. It runs five
 * rule groups in a fixed order, with each group checking a trigger and adding its companions. It
 * then compares the Names count before and after, and calls itself again while the count keeps
 * changing, so names added late in one pass can still set off rules that ran earlier.
 */
using Mirivex.Clr;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Every rule here is a Contains check followed by Add calls. The set passed in is changed in
    /// place, and nothing is ever removed from it.
    /// </summary>
    public static class ЗакупкаDtoPropertiesExtensions
    {
        /// <summary>
        /// The selector is never compiled or run. Only the selected member's Name is read, so x
        /// =&gt; x.ИКЗ tests for the string "ИКЗ". Renaming a ЗакупкаDto property then keeps these
        /// calls in step at compile time.
        /// </summary>
        public static bool ContainsProperty<T>(this ЗакупкаDtoProperties h, Expression<Func<ЗакупкаDto, T>> expr) =>
            h.Contains(ReflectionHelper.GetMemberInfo(expr).Name);

        /// <summary>
        /// This overload takes a parameterless expression such as () =&gt; someAlias.Member. Only
        /// the member's Name reaches Contains, so the object the member belongs to makes no
        /// difference. Only the name has to match one in the set.
        /// </summary>
        public static bool ContainsProperty(this ЗакупкаDtoProperties h, Expression<Func<object>> fieldAliasexpr) =>
            h.Contains(ReflectionHelper.GetMemberInfo(fieldAliasexpr).Name);

        /// <summary>
        /// Returns whatever h.Add returns for the extracted name. Every call in this file ignores
        /// that result and relies only on the change to the set.
        /// </summary>
        public static bool AddProperty<T>(this ЗакупкаDtoProperties h, Expression<Func<ЗакупкаDto, T>> expr) =>
            h.Add(ReflectionHelper.GetMemberInfo(expr).Name);

        /// <summary>
        /// Expands the set to a fixed point. A pass that changes the Names count triggers another
        /// full pass, and the recursion stops only after a pass that leaves the count unchanged.
        /// For example, Осталось_поставить_на_сумму adds КонтрактРасторгнут in the payment group.
        /// The КонтрактРасторгнут rule sits in the contract group, which has already run, so
        /// Дата_расторжения_контракта is added only on the second pass.
        /// </summary>
        public static void AddDependentProps(this ЗакупкаDtoProperties закупкаDtoProperties)
        {
            // The count is taken before any rule runs, so the comparison after the five groups
            // detects growth from any of them.
            var cd1 = закупкаDtoProperties.Names.Count();

            // The order matters only for how many passes are needed. A group sees names added by
            // groups run before it in the same pass, while names added for earlier groups wait for
            // the recursive call.
            AddGeneralDependentProps(закупкаDtoProperties);
            AddPurchaseMethodDependentProps(закупкаDtoProperties);
            AddContractDependentProps(закупкаDtoProperties);
            AddPaymentDependentProps(закупкаDtoProperties);
            AddSecurityAndRequestDependentProps(закупкаDtoProperties);

            var cd2 = закупкаDtoProperties.Names.Count();
            // Each recursive call reruns all five groups from the start. Names the set already
            // held are checked again, and their rules call Add again for companions that may
            // already be present.
            if (cd1 != cd2)
            {
                закупкаDtoProperties.AddDependentProps();
            }
        }

        /// <summary>
        /// Rules for properties not tied to one stage of the purchase. Several names added here are
        /// themselves triggers further down this method or in later groups of the same pass.
        /// </summary>
        private static void AddGeneralDependentProps(ЗакупкаDtoProperties закупкаDtoProperties)
        {
            #region Состояние документа на дату
            #region Extra props for ЗакупкаДоговораВПроцентахОтНМЦК
            if (закупкаDtoProperties.ContainsProperty(x => x.Срок_исполнения_контракта))
            {
                закупкаDtoProperties.AddProperty(x => x.Срок_исполнения_контракта_в_описании_изв);
                закупкаDtoProperties.AddProperty(x => x.Срок_исполнения_контракта_относительный_в_изв);
                закупкаDtoProperties.AddProperty(x => x.Срок_исполнения_контракта_в_этапах_изв);
            }
            #endregion
            #region extra props for Норма23Пр1449А1
            // Adds Заключен_контракт, whose own rule is checked further down this method, so
            // КонтрактId follows in the same pass. Способ_закупки is likewise expanded by the next
            // group before the pass ends.
            if (закупкаDtoProperties.ContainsProperty(x => x.Невозможно_определить_количество))
            {
                закупкаDtoProperties.AddProperty(x => x.Извещение_НевозможноОпределитьКоличество);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НевозможноОпределитьКоличество);
                закупкаDtoProperties.AddProperty(x => x.Заключен_контракт);
                закупкаDtoProperties.AddProperty(x => x.ОснованиеЗаключенияКонтрактаЕП);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки);
            }
            #endregion
            #region Дополнительные поля ГарантийКачетсваТРУ
            if (закупкаDtoProperties.ContainsProperty(x => x.ГарантииКачестваТРУ))
            {
                закупкаDtoProperties.AddProperty(x => x.ГарантииКачестваТРУ_СрокДо);
                закупкаDtoProperties.AddProperty(x => x.ГарантииКачестваТРУ_СрокС);
                закупкаDtoProperties.AddProperty(x => x.ГарантииКачестваТРУ_СрокТекстом);
                закупкаDtoProperties.AddProperty(x => x.СпособОбеспеченияГарантииКачестваТруВКонтракте);
                закупкаDtoProperties.AddProperty(x => x.СуммаОбеспеченияИсполненияГарантииКачестваВКонтракте);
                закупкаDtoProperties.AddProperty(x => x.ГарантииКачестваТРУ_РеестровыйНомерБГ);
                закупкаDtoProperties.AddProperty(x => x.ГарантииКачестваТРУ_ТребованияКГарантииПроизводителяТовара);
                закупкаDtoProperties.AddProperty(x => x.ГарантииКачестваТРУ_ТребованияКГарантийномуОбслуживаниюТовара);
                закупкаDtoProperties.AddProperty(x => x.ГарантииКачестваТРУ_ТребуетсяОбеспечениеИсполненияОбязательств);
            }
            #endregion
            #region Дополнительое поле КонтрактId
            // This rule can fire either because the caller asked for Заключен_контракт or because
            // the Невозможно_определить_количество rule above added it.
            if (закупкаDtoProperties.ContainsProperty(x => x.Заключен_контракт))
            {
                закупкаDtoProperties.AddProperty(x => x.КонтрактId);
            }

            #endregion
            #region Доп. поле РезультатПроведения 
            if (закупкаDtoProperties.ContainsProperty(x => x.Проведена))
            {
                закупкаDtoProperties.AddProperty(x => x.Результат_проведения);
            }
            #endregion
            #region Доп. Поля для договора
            if (закупкаDtoProperties.ContainsProperty(x => x.Размер_аванса_в_контракте))
            {
                закупкаDtoProperties.AddProperty(x => x.Контракт_ЕдиницаИзмеренияРазмераАванса);
                закупкаDtoProperties.AddProperty(x => x.Контракт_РазмерАванса);
            }
            #endregion
            #region Дополнительный свойства для организатора совместных торгов
            if (закупкаDtoProperties.ContainsProperty(x => x.Организатор_совместных_торгов))
            {
                закупкаDtoProperties.AddProperty(x => x.Организатор_совместных_торгов_наименование);
                закупкаDtoProperties.AddProperty(x => x.Организатор_совместных_торгов_спз);
            }
            #endregion
            #region Расчет просроченного исполнения
            // The Закон added here is a trigger in AddPurchaseMethodDependentProps, which runs
            // next. Способ_закупки_Закон is therefore added in the same pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.ИсполнениеПросрочено))
            {
                закупкаDtoProperties.AddProperty(x => x.Окончание_действия_контракта);
                закупкаDtoProperties.AddProperty(x => x.СтатусИсполнения);
                закупкаDtoProperties.AddProperty(x => x.Закон);
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Rules for notice and purchase-method properties. Several triggers here add the same
        /// name, such as ОснованиеЗаключенияКонтрактаЕП, so the result depends on the set of
        /// triggers and not on which rule fires first.
        /// </summary>
        private static void AddPurchaseMethodDependentProps(ЗакупкаDtoProperties закупкаDtoProperties)
        {
            #region Способ закупки
            #region извещение
            // ОснованиеЗаключенияКонтрактаЕП is also added by the rules for
            // Невозможно_определить_количество and for
            // Основание_заключения_контракта_у_единственного_поставщика.
            if (закупкаDtoProperties.ContainsProperty(x => x.Дата_публикации))
            {
                закупкаDtoProperties.AddProperty(x => x.ОснованиеЗаключенияКонтрактаЕП);
                закупкаDtoProperties.AddProperty(x => x.Извещение_ДатаПубликации);
            }
            #endregion
            #region extra for Пп1-83
            if (закупкаDtoProperties.ContainsProperty(x => x.Размещается_у_СМП_и_СОНО_Агрегированное))
            {
                закупкаDtoProperties.AddProperty(x => x.Размещается_у_СМП_и_СОНО);
                закупкаDtoProperties.AddProperty(x => x.Размещается_у_СМП_и_СОНО_ПоСтатье30);
                закупкаDtoProperties.AddProperty(x => x.Требования223_ТолькоСмпИСсп);
            }
            #endregion
            #region extra for Пп5-83
            if (закупкаDtoProperties.ContainsProperty(x => x.ПривлекающимСМП_Агрегированное))
            {
                закупкаDtoProperties.AddProperty(x => x.ПривлекающимСМП);
                закупкаDtoProperties.AddProperty(x => x.Требования223_ПривлекающимСМП);
            }
            #endregion
            #region Лимоны привлекаемому смп
            // Контракт_НМЦК added here is a trigger in AddContractDependentProps, which runs later
            // in the same pass. Its contract companions therefore arrive without another pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Стоимость_работ_по_субподряду))
            {
                закупкаDtoProperties.AddProperty(x => x.Контракт_НМЦК);
                закупкаDtoProperties.AddProperty(x => x.Процент_работ_по_субподряду);
            }
            #endregion
            #region LotEntries Extra Props
            // Способ_закупки is added before its own rule below is checked, so all of its detail
            // fields are added in the same call.
            if (закупкаDtoProperties.ContainsProperty(x => x.Основание_заключения_контракта_у_единственного_поставщика))
            {
                закупкаDtoProperties.AddProperty(x => x.ОснованиеЗаключенияКонтрактаЕП);
                закупкаDtoProperties.AddProperty(x => x.Результат_проведения);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки);
            }

            #endregion
            #region Способ закупки ID
            // Способ_закупки_Закон is also added by the Закон rule below. Reaching either trigger
            // is enough to include it.
            if (закупкаDtoProperties.ContainsProperty(x => x.Способ_закупки))
            {
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_Наименование);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_ВЭлектроннойФорме);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_Закон);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_ПодтипРазмещения);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_СлучайРазмещения);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_ТипРазмещения);

                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_статья111);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_Перманентный);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_Актуальный);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_КодВЕис);
            }
            #endregion
            #region Закон
            if(закупкаDtoProperties.ContainsProperty(x=>x.Закон))
            {
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_Закон);
            }
            #endregion
            #region ИКЗ
            // Asking for ИКЗ also brings in the direct-contract and notice variants of that value.
            if (закупкаDtoProperties.ContainsProperty(x => x.ИКЗ))
            {
                закупкаDtoProperties.AddProperty(x => x.ИКЗДляПрямогоДоговора);
                закупкаDtoProperties.AddProperty(x => x.Извещение_ИКЗ);
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Rules for customer, responsible person and contract properties. Some triggers here are
        /// added by later groups or by rules placed below them, and those cases complete only on
        /// the next pass.
        /// </summary>
        private static void AddContractDependentProps(ЗакупкаDtoProperties закупкаDtoProperties)
        {
            #region Состояние документа на дату
            #region Заказчик
            if (закупкаDtoProperties.ContainsProperty(x => x.Заказчик))
            {
                закупкаDtoProperties.AddProperty(x => x.Заказчик_Наименование);
                закупкаDtoProperties.AddProperty(x => x.Заказчик_Id);
            }
            #endregion
            #region Ответственное лицо
            if (закупкаDtoProperties.ContainsProperty(x => x.Ответственное_лицо))
            {
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Id);
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Фамилия);
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Имя);
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Отчество);
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Должность);
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Комментарий);
            }
            #endregion
            #region Дополнительные поля Сервисного контракта
            // Контракт_НМЦК can come from the caller or from the subcontracting rule in the
            // previous group. If it comes from the Начальная_цена_закупки rule below, or from the
            // payment and security groups, this check fails in that pass and succeeds on the next.
            if (закупкаDtoProperties.ContainsProperty(x => x.Контракт_НМЦК))
            {
                закупкаDtoProperties.AddProperty(x => x.КонтрактId);
                закупкаDtoProperties.AddProperty(x => x.Контракт_ЯвноУказаннаяНачальнаяСуммаДоговора);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НевозможноОпределитьКоличество);
                закупкаDtoProperties.AddProperty(x => x.Контракт_Цена);
                закупкаDtoProperties.AddProperty(x => x.Контракт_Спецификации_Сумма);

            }

            // Because this rule follows the Контракт_НМЦК check above, a set holding only
            // Начальная_цена_закупки needs a second pass to gain КонтрактId and the other contract
            // price fields.
            if (закупкаDtoProperties.ContainsProperty(x => x.Начальная_цена_закупки))
            {
                закупкаDtoProperties.AddProperty(x => x.Извещение_НМЦК);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НМЦК);
            }

            // КонтрактРасторгнут is added just before its own rule below is checked.
            // Дата_расторжения_контракта therefore arrives in the same pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Контракт_осталось_оплатить_на_сумму))
            {
                закупкаDtoProperties.AddProperty(x => x.КонтрактId);
                закупкаDtoProperties.AddProperty(x => x.КонтрактРасторгнут);
                закупкаDtoProperties.AddProperty(x => x.Контракт_Цена);
                закупкаDtoProperties.AddProperty(x => x.Контракт_оплачен_на_сумму);
                закупкаDtoProperties.AddProperty(x => x.Сумма_возвратов);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.КонтрактРасторгнут))
            {
                закупкаDtoProperties.AddProperty(x => x.Дата_расторжения_контракта);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.СуммаОбеспеченияИсполненияКонтрактаВКонтракте))
            {
                закупкаDtoProperties.AddProperty(x => x.СпособОбеспеченияИсполненияКонтрактаВКонтракте);
                закупкаDtoProperties.AddProperty(x => x.СуммаОбеспеченияИсполненияКонтрактаВКонтрактеВнесениемСредств);
                закупкаDtoProperties.AddProperty(x => x.СуммаОбеспеченияИсполненияКонтрактаВКонтрактеБанковскойГарантией);
            }
        
            // Сумма_контракта is also added by two rules in AddPaymentDependentProps, which runs
            // after this group. In those cases, this rule applies only on the recursive pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Сумма_контракта))
            {
                закупкаDtoProperties.AddProperty(x => x.КонтрактId);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НевозможноОпределитьКоличество);
                закупкаDtoProperties.AddProperty(x => x.Контракт_Цена);
                закупкаDtoProperties.AddProperty(x => x.Контракт_Спецификации_Сумма);

            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Rules for delivery, payment and yearly amount properties. Several of its additions, such
        /// as Сумма_контракта, КонтрактРасторгнут and Контракт_НМЦК, are triggers in the contract
        /// group and rely on the recursion to be expanded.
        /// </summary>
        private static void AddPaymentDependentProps(ЗакупкаDtoProperties закупкаDtoProperties)
        {
            // The two remaining-amount rules share Поставлено_на_сумму. A set with both triggers
            // still adds it for each, through separate Add calls.
            if (закупкаDtoProperties.ContainsProperty(x => x.Осталось_поставить_на_сумму))
            {
                закупкаDtoProperties.AddProperty(x => x.КонтрактId);
                закупкаDtoProperties.AddProperty(x => x.КонтрактРасторгнут);
                закупкаDtoProperties.AddProperty(x => x.Сумма_контракта);
                закупкаDtoProperties.AddProperty(x => x.Поставлено_на_сумму);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Осталось_оплатить_поставки_на_сумму))
            {
                закупкаDtoProperties.AddProperty(x => x.Поставлено_на_сумму);
                закупкаDtoProperties.AddProperty(x => x.Контракт_оплачен_на_сумму);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Изменение_суммы_контракта_доп_соглашениями))
            {
                закупкаDtoProperties.AddProperty(x => x.Сумма_контракта);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НМЦК);
            }
            #region выплаты
            // Both the notice and the contract starting prices are added, so the savings figure
            // has both values in the set.
            if (закупкаDtoProperties.ContainsProperty(x => x.Сумма_экономии))
            {
                закупкаDtoProperties.AddProperty(x => x.Извещение_НМЦК);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НМЦК);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.ПениИШтрафы))
            {
                закупкаDtoProperties.AddProperty(x => x.СуммыНачисленнойНеустойкиПоГодамJson);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.ПоставленоНаСуммуВВыбранномГоду))
            {
                закупкаDtoProperties.AddProperty(x => x.ПоставленоНаСуммуВВыбранномГодуJson);
             }

            if (закупкаDtoProperties.ContainsProperty(x => x.Запланировано_выплатить_в_году_по_закупке))
            {
                закупкаDtoProperties.AddProperty(x => x.Запланировано_выплатить_в_году_по_закупке_Json);
            }

            // Запланировано_выплатить_в_году_по_закупке is added after its Json rule above has
            // already been checked, so that Json field comes on the next pass. The по_контракту
            // Json rule follows below and fires in this pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Сумма_экономии_в_выбранном_году))
            {
                закупкаDtoProperties.AddProperty(x => x.Запланировано_выплатить_в_году_по_закупке);
                закупкаDtoProperties.AddProperty(x => x.Запланировано_выплатить_в_году_по_контракту);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Запланировано_выплатить_в_году_по_контракту))
            {
                закупкаDtoProperties.AddProperty(x => x.Запланировано_выплатить_в_году_по_контракту_Json);
            }
            #endregion
        }

        /// <summary>
        /// Rules for yearly payment, return and penalty amounts, for notice and bid security sizes,
        /// and for price-request responsible-person fields.
        /// </summary>
        private static void AddSecurityAndRequestDependentProps(ЗакупкаDtoProperties закупкаDtoProperties)
        {
            // Возвраты_в_году_по_дате_документа_Json is added by this rule and by the
            // Возвраты_в_году_по_дате_документа rule below. Either trigger alone includes it.
            if (закупкаDtoProperties.ContainsProperty(x => x.Оплачено_в_году_по_дате_документа))
            {
                закупкаDtoProperties.AddProperty(x => x.Фактически_оплачено_в_году_по_дате_документа_Json);
                закупкаDtoProperties.AddProperty(x => x.Возвраты_в_году_по_дате_документа_Json);
            }
            if (закупкаDtoProperties.ContainsProperty(x => x.Переплаты_в_году_по_дате_документа))
            {
                закупкаDtoProperties.AddProperty(x => x.Переплаты_в_году_по_дате_документа_Json);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Возвраты_в_году_по_дате_документа))
            {
                закупкаDtoProperties.AddProperty(x => x.Возвраты_в_году_по_дате_документа_Json);
            }
            if (закупкаDtoProperties.ContainsProperty(x => x.Оплаченнная_неустойка_в_году_по_дате_документа))
            {
                закупкаDtoProperties.AddProperty(x => x.Оплаченнная_неустойка_в_году_по_дате_документа_Json);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Списанная_неустойка_в_году))
            {
                закупкаDtoProperties.AddProperty(x => x.Списанная_неустойка_в_году_Json);
            }

            // The size in the notice expands into its amount and its size type, two separate
            // fields.
            if (закупкаDtoProperties.ContainsProperty(x => x.РазмерОбеспеченияИсполненияКонтрактаВИзвещении))
            {
                закупкаDtoProperties.AddProperty(x => x.ОбеспечениеКонтрактаВИзвещении_РазмерОбеспечения);
                закупкаDtoProperties.AddProperty(x => x.ОбеспечениеКонтрактаВИзвещении_ТипРазмераОбеспечения);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.ОбеспечениеЗаявок))
            {
                закупкаDtoProperties.AddProperty(x => x.ОбеспечениеЗаявок_РазмерОбеспечения);
                закупкаDtoProperties.AddProperty(x => x.ОбеспечениеЗаявок_ТипРазмераОбеспечения);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.ОбеспечениеГарантииКачестваВИзвещении))
            {
                закупкаDtoProperties.AddProperty(x => x.ОбеспечениеГарантииВИзвещении_РазмерОбеспечения);
                закупкаDtoProperties.AddProperty(x => x.ОбеспечениеГарантииВИзвещении_ТипРазмераОбеспечения);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Контракт_оплачен_на_сумму_с_учетом_возвратов))
            {
                закупкаDtoProperties.AddProperty(x => x.Контракт_оплачен_на_сумму);
                закупкаDtoProperties.AddProperty(x => x.Сумма_возвратов);
            }

            // Both names added here are triggers checked earlier in this method. Their Json
            // companions are therefore added only when the recursive pass reruns this group.
            if (закупкаDtoProperties.ContainsProperty(x => x.Оплачено_в_году_по_дате_документа_с_учетом_возвратов))
            {
                закупкаDtoProperties.AddProperty(x => x.Оплачено_в_году_по_дате_документа);
                закупкаDtoProperties.AddProperty(x => x.Возвраты_в_году_по_дате_документа);
            }

            // Контракт_НМЦК added here is a trigger in AddContractDependentProps, which has
            // already run in this pass. Its companions, such as КонтрактId, come from the
            // recursive call.
            if (закупкаDtoProperties.ContainsProperty(x => x.Контракт_ЭкономияПриРасторжении))
            {
                закупкаDtoProperties.AddProperty(x => x.Контракт_НМЦК);
                закупкаDtoProperties.AddProperty(x => x.Контракт_оплачен_на_сумму);
            }
            #region LotEntries Extra Props
            // The price-request responsible person expands into id, surname, first name,
            // patronymic, position and comment fields. This mirrors the Ответственное_лицо rule in
            // the contract group.
            if (закупкаDtoProperties.ContainsProperty(x => x.ЗапросЦен_ОтветственноеЛицо))
            {
                закупкаDtoProperties.AddProperty(x => x.ЗапросЦен_ОтветственноеЛицо_Id);
                закупкаDtoProperties.AddProperty(x => x.ЗапросЦен_ОтветственноеЛицо_Фамилия);
                закупкаDtoProperties.AddProperty(x => x.ЗапросЦен_ОтветственноеЛицо_Имя);
                закупкаDtoProperties.AddProperty(x => x.ЗапросЦен_ОтветственноеЛицо_Отчество);
                закупкаDtoProperties.AddProperty(x => x.ЗапросЦен_ОтветственноеЛицо_Должность);
                закупкаDtoProperties.AddProperty(x => x.ЗапросЦен_ОтветственноеЛицо_Комментарий);
            }
            #endregion
        }
    }
}
