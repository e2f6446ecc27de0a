/*
 * Decides, group by group, whether a requested set of ЗакупкаDto properties touches that group.
 * Each group is a static list of lambda expressions that pick ЗакупкаDto properties. Each Need
 * method passes its own list and the caller's ЗакупкаDtoProperties to NeedDependencies, which
 * returns true as soon as ContainsProperty accepts any expression in the list. The lists are built
 * once by the static initializer and are only read afterwards, so Need calls can come in any order
 * and share them. A property listed in two groups, such as ИКЗ, turns both groups on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Costs.Domain.Закупки;

namespace Costs.Server.Repositories.ЗакупкаRepositoryImpl
{
    internal static class ЗакупкаDtoPropertyDependencies
    {
        /// <summary>
        /// Holds a single expression, so NeedЗаказчик returns true exactly when ContainsProperty
        /// accepts the Заказчик_Наименование selector.
        /// </summary>
        private static readonly List<Expression<Func<ЗакупкаDto, object>>> заказчикDeps = new List<Expression<Func<ЗакупкаDto, object>>>
        {
            x => x.Заказчик_Наименование,
        };

        /// <summary>
        /// Each entry is typed Expression&lt;Func&lt;ЗакупкаDto, object&gt;&gt;, and the result
        /// type is object. So any value-type property here is wrapped in a conversion node in the
        /// expression tree, and ContainsProperty receives that shape rather than a bare member
        /// access. Adding a property to this list makes a request for that property alone enough
        /// for NeedПланированиеЗакупки to return true.
        /// </summary>
        private static readonly List<Expression<Func<ЗакупкаDto, object>>> планированиеЗакупкиDeps = new List<Expression<Func<ЗакупкаDto, object>>>
        {
            x => x.Дата_публикации,
            x => x.Название_закупки,
            x => x.Номер_закупки,
            x => x.ОКВЭД,
            x => x.Примечание,
            x => x.Срок_исполнения_контракта_в_описании_изв,
            x => x.Срок_исполнения_контракта_относительный_в_изв,
            x => x.Срок_исполнения_контракта_в_этапах_изв,
            x => x.Предоставляются_преференции_ТРУ_из_ТС,
            x => x.ЗапретНаИностранныеТовары,
            x => x.Места_поставки,
            x => x.Места_поставки_Гар,
            x => x.Коды_кладр,
            x => x.Срок_поставки,
            x => x.ПреференцииУИС,
            x => x.ПриоритетОрганизациямИнвалидов,
            x => x.Номер_Бюджетного_Обязательства,
            x => x.Дата_Бюджетного_Обязательства,
            x => x.Извещение_НевозможноОпределитьКоличество,
            x => x.Извещение_ДатаПубликации,
            x => x.Размещается_у_СМП_и_СОНО,
            x => x.ПривлекающимСМП,
            x => x.ЦелеваяСтатьяВИзвещении,
            x => x.СуммаИзвещенияПоЦелевойСтатье,
            x => x.Размещается_у_СМП_и_СОНО_ПоСтатье30,
            x => x.СовместныеТорги,
            x => x.Извещение_НМЦК,
            x => x.ОбеспечениеКонтрактаВИзвещении_РазмерОбеспечения,
            x => x.ОбеспечениеКонтрактаВИзвещении_ТипРазмераОбеспечения,
            x => x.ОбеспечениеЗаявок_РазмерОбеспечения,
            x => x.ОбеспечениеЗаявок_ТипРазмераОбеспечения,
            x => x.ОбеспечениеГарантииВИзвещении_РазмерОбеспечения,
            x => x.ОбеспечениеГарантииВИзвещении_ТипРазмераОбеспечения,
            x => x.ОкпдИлиКтруИзИзвещения,
            x => x.НпаПоСтатье14Строкой,
            x => x.Организатор_совместных_торгов,
            x => x.Организатор_совместных_торгов_наименование,
            x => x.Организатор_совместных_торгов_спз,
            x => x.ЭТП_name,
            x => x.ЗакупкаНаркотическихЛекПрепаратов,
            x => x.Требования223_НеВключениеВПланЗакупки,
            x => x.Требования223_ОтсутствиеВРеестреНедобросовестных,
            x => x.Требования223_ПривлекающимСМП,
            x => x.Требования223_ТолькоСмпИСсп,
        };

        /// <summary>
        /// Checked by NeedПроведениеЗакупки. A request naming any one of these eight properties is
        /// enough to make that method return true.
        /// </summary>
        private static readonly List<Expression<Func<ЗакупкаDto, object>>> проведениеЗакупкиDeps = new List<Expression<Func<ЗакупкаDto, object>>>
        {
            x => x.Результат_проведения,
            x => x.Номер_протокола,
            x => x.Проведена,
            x => x.Дата_проведения,
            x => x.Количество_поступивших_заявок,
            x => x.Количество_недопущенных_заявок,
            x => x.Количество_отозванных_заявок,
            x => x.Количество_неявившихся_на_аукцион,
        };

        /// <summary>
        /// Checked by NeedОтветственноеЛицо. The ЗапросЦен_ОтветственноеЛицо_* properties are not
        /// in this list but in запросЦенDeps, so requesting only those does not turn this group on.
        /// </summary>
        private static readonly List<Expression<Func<ЗакупкаDto, object>>> ответственноеЛицоDeps = new List<Expression<Func<ЗакупкаDto, object>>>
        {
            x => x.ОтветственноеЛицо_Фамилия,
            x => x.ОтветственноеЛицо_Имя,
            x => x.ОтветственноеЛицо_Отчество,
            x => x.ОтветственноеЛицо_Должность,
            x => x.ОтветственноеЛицо_Комментарий,
        };

        /// <summary>
        /// ИКЗ appears both here and in контрактDeps. A request containing it therefore makes
        /// NeedИнформацияОбИнтеграцииСООС and NeedКонтракт both return true, while Извещение_ИКЗ
        /// turns on only this group.
        /// </summary>
        private static readonly List<Expression<Func<ЗакупкаDto, object>>> информацияОбИнтеграцииСООСDeps = new List<Expression<Func<ЗакупкаDto, object>>>
        {
            x => x.Реестровый_номер_закупки_на_ООС,
            x => x.Номер_позиции_в_ПГ,
            x => x.Номер_закупки_в_рамках_ППЗ,
            x => x.ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc,
            x => x.ИКЗ,
            x => x.Извещение_ИКЗ,
        };

        /// <summary>
        /// Checked by NeedКонтракт. Order in the list never changes the result, only how soon Any
        /// stops. A request whose only match is НомерЛицевогоСчетаЗаказчика is found after every
        /// earlier entry has been passed to ContainsProperty.
        /// </summary>
        private static readonly List<Expression<Func<ЗакупкаDto, object>>> контрактDeps = new List<Expression<Func<ЗакупкаDto, object>>>
        {
            x => x.Номер_контракта,
            x => x.Внутренний_номер_контракта,
            x => x.Реестровый_номер_контракта,
            x => x.ГарантииКачестваТРУ,
            x => x.ГарантииКачестваТРУ_СрокДо,
            x => x.ГарантииКачестваТРУ_СрокС,
            x => x.ГарантииКачестваТРУ_СрокТекстом,
            x => x.СуммаОбеспеченияИсполненияГарантииКачестваВКонтракте,
            x => x.СпособОбеспеченияГарантииКачестваТруВКонтракте,
            x => x.ГарантииКачестваТРУ_РеестровыйНомерБГ,
            x => x.ГарантииКачестваТРУ_ТребованияКГарантииПроизводителяТовара,
            x => x.ГарантииКачестваТРУ_ТребованияКГарантийномуОбслуживаниюТовара,
            x => x.ГарантииКачестваТРУ_ТребуетсяОбеспечениеИсполненияОбязательств,
            x => x.Дата_заключения_контракта,
            x => x.Без_бумажного_договора,
            x => x.Примечание_контракта,
            x => x.Реквизиты_документа_подтверждающего_основание_заключения_контракта,
            x => x.Процент_работ_по_субподряду,
            x => x.СтатусПоставщика,
            x => x.СпособОбеспеченияИсполненияКонтрактаВКонтракте,
            x => x.ПредметКонтракта,
            x => x.ИКЗ,
            x => x.ИКЗДляПрямогоДоговора,
            x => x.Контракт_НевозможноОпределитьКоличество,
            x => x.Заключен_контракт,
            x => x.Контракт_ЕдиницаИзмеренияРазмераАванса,
            x => x.Контракт_РазмерАванса,
            x => x.Контракт_закрыт_на_сайте_госзакупок,
            x => x.Контракт_Цена,
            x => x.Контракт_НМЦК,
            x => x.Контракт_ЭкономияПриРасторжении,
            x => x.Контракт_оплачен_на_сумму,
            x => x.Контракт_ЯвноУказаннаяНачальнаяСуммаДоговора,
            x => x.Начало_действия_контракта,
            x => x.Окончание_действия_контракта,
            x => x.Дата_расторжения_контракта,
            x => x.Причина_расторжения_контракта_Code,
            x => x.Причина_расторжения_контракта_доп,
            x => x.Дата_полной_оплаты,
            x => x.Дата_последней_поставки,
            x => x.Дата_последней_оплаты,
            x => x.Дата_заключения_последнего_доп_соглашения,
            x => x.НДС,
            x => x.Сумма_контракта_с_учетом_расторжения,
            x => x.ЭтапыКонтракта,
            x => x.СуммыНачисленнойНеустойкиПоГодамJson,
            x => x.ПоставленоНаСуммуВВыбранномГодуJson,
            x => x.Исполнение_завершено,
            x => x.СтатусИсполнения,
            x => x.СуммаОбеспеченияИсполненияКонтрактаВКонтракте,
            x => x.ОкпдИлиКтруИзКонтракта,
            x => x.Содержит_ЛП,
            x => x.Содержит_Мед_Изделие,
            x => x.Оплаченнная_неустойка_в_году_по_дате_документа,
            x => x.Списанная_неустойка_в_году,
            x => x.КонтрактId,
            x => x.ПланОплатыСуммаНацПроект,
            x => x.ПланОплатыЦелеваяСтатьяНацПроектCsv,
            x => x.НомерЛицевогоСчетаЗаказчика,
        };

        /// <summary>
        /// Checked by NeedПоставщикВКонтракте. Every entry selects a Поставщики_* property, so a
        /// request for any one of them turns this group on.
        /// </summary>
        private static readonly List<Expression<Func<ЗакупкаDto, object>>> поставщикВКонтрактеDeps = new List<Expression<Func<ЗакупкаDto, object>>>
        {
            x => x.Поставщики_Title,
            x => x.Поставщики_Юр_адрес,
            x => x.Поставщики_Инн,
            x => x.Поставщики_Кпп,
            x => x.Поставщики_Руководитель,
            x => x.Поставщики_Факт_адрес,
            x => x.Поставщики_Организационно_правовая_форма,
            x => x.Поставщики_Email,
            x => x.Поставщики_Телефон,
            x => x.Поставщики_СтатусныеСвойства,
            x => x.Поставщики_ТипПоставщика,
        };

        /// <summary>
        /// Checked by NeedЗапросЦен. This list includes the ЗапросЦен_ОтветственноеЛицо_*
        /// selectors, which are kept apart from ответственноеЛицоDeps.
        /// </summary>
        private static readonly List<Expression<Func<ЗакупкаDto, object>>> запросЦенDeps = new List<Expression<Func<ЗакупкаDto, object>>>
        {
            x => x.ЗапросЦен_ДатаСоздания,
            x => x.ЗапросЦен_НаименованиеОбъектаЗакупки,
            x => x.ЗапросЦен_RequestStartDate,
            x => x.ЗапросЦен_RequestEndDate,
            x => x.ЗапросЦен_МестоПредоставленияЦеновойИнформации,
            x => x.ЗапросЦен_ОтветственноеЛицо_Id,
            x => x.ЗапросЦен_ОтветственноеЛицо_Фамилия,
            x => x.ЗапросЦен_ОтветственноеЛицо_Имя,
            x => x.ЗапросЦен_ОтветственноеЛицо_Отчество,
            x => x.ЗапросЦен_ОтветственноеЛицо_Должность,
            x => x.ЗапросЦен_ОтветственноеЛицо_Комментарий,
        };

        /// <summary>
        /// Each Need method is a one-line wrapper that pairs one fixed list with the caller's
        /// properties. The methods hold no state of their own beyond the static lists, so calling
        /// one does not affect the result of another.
        /// </summary>
        internal static bool NeedЗаказчик(ЗакупкаDtoProperties props) => 
            NeedDependencies(заказчикDeps, props);

        internal static bool NeedПланированиеЗакупки(ЗакупкаDtoProperties props) => 
            NeedDependencies(планированиеЗакупкиDeps, props);

        internal static bool NeedПроведениеЗакупки(ЗакупкаDtoProperties props) => 
            NeedDependencies(проведениеЗакупкиDeps, props);

        internal static bool NeedОтветственноеЛицо(ЗакупкаDtoProperties props) => 
            NeedDependencies(ответственноеЛицоDeps, props);
        
        internal static bool NeedИнформацияОбИнтеграцииСООС(ЗакупкаDtoProperties props) => 
            NeedDependencies(информацияОбИнтеграцииСООСDeps, props);

        internal static bool NeedКонтракт(ЗакупкаDtoProperties props) => 
            NeedDependencies(контрактDeps, props);

        internal static bool NeedПоставщикВКонтракте(ЗакупкаDtoProperties props) => 
            NeedDependencies(поставщикВКонтрактеDeps, props);

        internal static bool NeedЗапросЦен(ЗакупкаDtoProperties props) => 
            NeedDependencies(запросЦенDeps, props);

        /// <summary>
        /// Returns true when ContainsProperty accepts at least one expression in deps, and false
        /// otherwise. An empty deps would also give false, since Any over no elements is false.
        /// </summary>
        private static bool NeedDependencies(List<Expression<Func<ЗакупкаDto, object>>> deps, ЗакупкаDtoProperties закупкаDtoProperties)
        {
            // Any stops at the first expression ContainsProperty accepts, so later entries are not
            // tested once a match is found. For example, a request matching the first entry of
            // контрактDeps costs one call, not fifty-odd.
            if (deps.Any(e => закупкаDtoProperties.ContainsProperty(e)))
            {
                // Reached on the first match; the branch returns the same value that Any produced.
                return true;
            }
            // Reached only after every expression in deps was passed to ContainsProperty and none
            // was accepted.
            return false;
        }
    }
}
