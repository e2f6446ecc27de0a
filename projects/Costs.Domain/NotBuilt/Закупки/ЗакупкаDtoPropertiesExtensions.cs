/*
 * Expands a set of requested ЗакупкаDto property names so that each requested property also brings
 * in the other properties listed for it. Lambdas such as x => x.Заказчик are reduced to member
 * names, and the set is queried and extended only through those names. AddDependentProps applies
 * its rules in one top-to-bottom pass, compares the name count before and after, and calls itself
 * again while a pass added anything. This lets a rule fire even when its trigger name was added by
 * a rule below it. The set is changed in place and nothing is returned.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Costs.Domain.ПГ;
using Mirivex.Clr;
using Costs.Domain.Контракты;
using Newtonsoft.Json;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Holds no state of its own, so every call works only on the ЗакупкаDtoProperties instance
    /// passed in.
    /// </summary>
    public static class ЗакупкаDtoPropertiesExtensions
    {
        /// <summary>
        /// Reduces the selector to a member name through GetMemberInfo and tests membership by that
        /// name alone. The lambda is never run against a ЗакупкаDto instance, and T only allows a
        /// property of any type to be selected.
        /// </summary>
        public static bool ContainsProperty<T>(this ЗакупкаDtoProperties h, Expression<Func<ЗакупкаDto, T>> expr)
        {
            return h.Contains(expr.GetMemberInfo().Name);
        }

        /// <summary>
        /// Overload for parameterless selectors that reach a member through some captured object
        /// instead of a ЗакупкаDto parameter. Only the member's name is used, so a member of
        /// another type with the same name gives the same answer.
        /// </summary>
        public static bool ContainsProperty(this ЗакупкаDtoProperties h, Expression<Func<object>> fieldAliasexpr)
        {
            return h.Contains(fieldAliasexpr.GetMemberInfo().Name);
        }

        /// <summary>
        /// Adds the selected member's name and passes on whatever Add reports. AddDependentProps
        /// discards that value and detects change by comparing name counts instead.
        /// </summary>
        public static bool AddProperty<T>(this ЗакупкаDtoProperties h, Expression<Func<ЗакупкаDto, T>> expr)
        {
            return h.Add(expr.GetMemberInfo().Name);

        }

        /// <summary>
        /// Each if-block is one rule: when its trigger name is present, its listed names are added.
        /// One name can be the target of several rules; for example, КонтрактId appears under
        /// Заключен_контракт, Контракт_НМЦК, Контракт_осталось_оплатить_на_сумму, Сумма_контракта
        /// and Осталось_поставить_на_сумму. Re-adding a name must therefore leave the count
        /// unchanged, or the count check at the end would never settle.
        /// </summary>
        public static void AddDependentProps(this ЗакупкаDtoProperties закупкаDtoProperties)
        {
            // Holds the number of names before any rule in this pass runs. It is compared at the
            // end to decide whether another pass is needed.
            var after = закупкаDtoProperties.Names.Count();

            // Rules run in source order within a pass. A target added here can trigger a rule
            // further down in the same pass, but a rule placed above it fires only when the method
            // runs again.
            if (закупкаDtoProperties.ContainsProperty(x => x.Срок_исполнения_контракта))
            {
                закупкаDtoProperties.AddProperty(x => x.Срок_исполнения_контракта_в_описании_изв);
                закупкаDtoProperties.AddProperty(x => x.Срок_исполнения_контракта_относительный_в_изв);
                закупкаDtoProperties.AddProperty(x => x.Срок_исполнения_контракта_в_этапах_изв);
               
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Реестровый_номер_контракта))
            {
                закупкаDtoProperties.AddProperty(x => x.UrlEis223);
            }

            // Adds Заключен_контракт and Способ_закупки. Their own rules sit further down, so
            // КонтрактId and the Способ_закупки_ names are added in this same pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Невозможно_определить_количество))
            {
                закупкаDtoProperties.AddProperty(x => x.Извещение_НевозможноОпределитьКоличество);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НевозможноОпределитьКоличество);
                закупкаDtoProperties.AddProperty(x => x.Заключен_контракт);
                закупкаDtoProperties.AddProperty(x => x.ОснованиеЗаключенияКонтрактаЕП);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки);
            }

            // Only the trigger itself is tested, so requesting one of the ГарантииКачестваТРУ_
            // names alone does not pull in the rest of this group.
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

            if (закупкаDtoProperties.ContainsProperty(x => x.Заключен_контракт))
            {
                закупкаDtoProperties.AddProperty(x => x.КонтрактId);
               
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Проведена))
            {
                закупкаDtoProperties.AddProperty(x => x.Результат_проведения);
              
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Размер_аванса_в_контракте))
            {
                закупкаDtoProperties.AddProperty(x => x.Контракт_ЕдиницаИзмеренияРазмераАванса);
                закупкаDtoProperties.AddProperty(x => x.Контракт_РазмерАванса);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Организатор_совместных_торгов))
            {
                закупкаDtoProperties.AddProperty(x => x.Организатор_совместных_торгов_наименование);
                закупкаDtoProperties.AddProperty(x => x.Организатор_совместных_торгов_спз);
            }

            // ОснованиеЗаключенияКонтрактаЕП is also added by the Невозможно_определить_количество
            // and Основание_заключения_контракта_у_единственного_поставщика rules, so any one of
            // these three triggers is enough to add it.
            if (закупкаDtoProperties.ContainsProperty(x => x.Дата_публикации))
            {
                закупкаDtoProperties.AddProperty(x => x.ОснованиеЗаключенияКонтрактаЕП);
                закупкаDtoProperties.AddProperty(x => x.Извещение_ДатаПубликации);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Размещается_у_СМП_и_СОНО_Агрегированное))
            {
                закупкаDtoProperties.AddProperty(x => x.Размещается_у_СМП_и_СОНО);
                закупкаDtoProperties.AddProperty(x => x.Размещается_у_СМП_и_СОНО_ПоСтатье30);
                закупкаDtoProperties.AddProperty(x => x.Требования223_ТолькоСмпИСсп);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.ПривлекающимСМП_Агрегированное))
            {
                закупкаDtoProperties.AddProperty(x => x.ПривлекающимСМП);
                закупкаDtoProperties.AddProperty(x => x.Требования223_ПривлекающимСМП);
            }

            // Контракт_НМЦК is added here above its own rule, so that rule still fires in this
            // pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Стоимость_работ_по_субподряду))
            {
                закупкаDtoProperties.AddProperty(x => x.Контракт_НМЦК);
                закупкаDtoProperties.AddProperty(x => x.Процент_работ_по_субподряду);
            }

            // Adds Способ_закупки, which lets the next rule add all ten Способ_закупки_ names in
            // the same pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Основание_заключения_контракта_у_единственного_поставщика))
            {
                закупкаDtoProperties.AddProperty(x => x.ОснованиеЗаключенияКонтрактаЕП);
                закупкаDtoProperties.AddProperty(x => x.Результат_проведения);
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки);
            }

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

            // Adds only Способ_закупки_Закон; the rest of the Способ_закупки_ group follows only
            // if Способ_закупки itself is present.
            if (закупкаDtoProperties.ContainsProperty(x => x.Закон))
            {
                закупкаDtoProperties.AddProperty(x => x.Способ_закупки_Закон);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.ИКЗ))
            {
                закупкаDtoProperties.AddProperty(x => x.ИКЗДляПрямогоДоговора);
                закупкаDtoProperties.AddProperty(x => x.Извещение_ИКЗ);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Заказчик))
            {
                закупкаDtoProperties.AddProperty(x => x.Заказчик_Наименование);
                закупкаDtoProperties.AddProperty(x => x.Заказчик_Id);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Ответственное_лицо))
            {
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Id);
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Фамилия);
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Имя);
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Отчество);
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Должность);
                закупкаDtoProperties.AddProperty(x => x.ОтветственноеЛицо_Комментарий);
            }

            // This rule fires in the current pass only if Контракт_НМЦК was added by a rule above
            // it. When the name comes from the Начальная_цена_закупки,
            // Изменение_суммы_контракта_доп_соглашениями or Сумма_экономии rules below, this rule
            // waits for the next pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Контракт_НМЦК))
            {
                закупкаDtoProperties.AddProperty(x => x.КонтрактId);
                закупкаDtoProperties.AddProperty(x => x.Контракт_ЯвноУказаннаяНачальнаяСуммаДоговора);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НевозможноОпределитьКоличество);
                закупкаDtoProperties.AddProperty(x => x.Контракт_Цена);
                закупкаDtoProperties.AddProperty(x => x.Контракт_Спецификации_Сумма);
            }

            // Worked trace, starting with only Начальная_цена_закупки in the set. Pass one adds
            // Извещение_НМЦК and Контракт_НМЦК, so the count goes from 1 to 3. Pass two runs the
            // Контракт_НМЦК rule and adds five names, so the count goes from 3 to 8. Pass three
            // adds nothing and the recursion stops.
            if (закупкаDtoProperties.ContainsProperty(x => x.Начальная_цена_закупки))
            {
                закупкаDtoProperties.AddProperty(x => x.Извещение_НМЦК);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НМЦК);
            }

            // КонтрактРасторгнут is added here, and its rule follows directly, so
            // Дата_расторжения_контракта is added in the same pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Контракт_осталось_оплатить_на_сумму))
            {
                закупкаDtoProperties.AddProperty(x => x.КонтрактId);
                закупкаDtoProperties.AddProperty(x => x.КонтрактРасторгнут);
                закупкаDtoProperties.AddProperty(x => x.Контракт_Цена);//не контракт_НМЦК, как в Законе, а цена, т.к. фактически нужна цена, по которой оплачено, а бывает А1 меньше НМЦК.
                закупкаDtoProperties.AddProperty(x => x.Контракт_оплачен_на_сумму);
            }

            // The Осталось_поставить_на_сумму rule below also adds КонтрактРасторгнут, and then
            // this rule fires only on the next pass.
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

            // Сумма_контракта is added by the Осталось_поставить_на_сумму and
            // Изменение_суммы_контракта_доп_соглашениями rules below, so for those triggers this
            // rule fires on the following pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Сумма_контракта))
            {
                закупкаDtoProperties.AddProperty(x => x.КонтрактId);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НевозможноОпределитьКоличество);
                закупкаDtoProperties.AddProperty(x => x.Контракт_Цена);
                закупкаDtoProperties.AddProperty(x => x.Контракт_Спецификации_Сумма);
            }

            // Worked trace, starting with only Осталось_поставить_на_сумму. Pass one adds four
            // names, so the count goes from 1 to 5. Pass two fires the КонтрактРасторгнут and
            // Сумма_контракта rules above and adds Дата_расторжения_контракта plus three Контракт_
            // names, so the count goes from 5 to 9. Pass three adds nothing and the recursion
            // stops.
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

            if (закупкаDtoProperties.ContainsProperty(x => x.Сумма_экономии))
            {
                закупкаDtoProperties.AddProperty(x => x.Извещение_НМЦК);
                закупкаDtoProperties.AddProperty(x => x.Контракт_НМЦК);
            }

            // Each Json companion below is added only through its own trigger; the trigger names
            // themselves are never added by these rules.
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

            // Both targets have rules of their own. The rule for
            // Запланировано_выплатить_в_году_по_закупке sits above, so its Json name waits for the
            // next pass. The rule for Запланировано_выплатить_в_году_по_контракту follows, so its
            // Json name is added in this pass.
            if (закупкаDtoProperties.ContainsProperty(x => x.Сумма_экономии_в_выбранном_году))
            {
                закупкаDtoProperties.AddProperty(x => x.Запланировано_выплатить_в_году_по_закупке);
                закупкаDtoProperties.AddProperty(x => x.Запланировано_выплатить_в_году_по_контракту);
            }

            if (закупкаDtoProperties.ContainsProperty(x => x.Запланировано_выплатить_в_году_по_контракту))
            {
                закупкаDtoProperties.AddProperty(x => x.Запланировано_выплатить_в_году_по_контракту_Json);
            }

            // Возвраты_в_году_по_дате_документа_Json is also added by the
            // Возвраты_в_году_по_дате_документа rule below. Here only the Json name is added, not
            // Возвраты_в_году_по_дате_документа itself.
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

            // Each of the three rules that follow adds a РазмерОбеспечения and
            // ТипРазмераОбеспечения pair. For the last one, the trigger and target prefixes
            // differ: ОбеспечениеГарантииКачестваВИзвещении adds ОбеспечениеГарантииВИзвещении_
            // names.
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

            // Any change in the count means some rule above may now see a trigger it lacked when
            // it was checked, so the whole pass repeats. The set of possible targets is finite, so
            // the count can rise only a limited number of times, as long as re-adding a name
            // already present leaves the count unchanged.
            if (after != закупкаDtoProperties.Names.Count())
            {
                // Each call recounts Names on entry. The number of calls is therefore one more
                // than the number of passes that grew the set, which is three in both traces
                // above.
                закупкаDtoProperties.AddDependentProps(); //recursion
            }
        }
    }
}
