/*
 * Maps Excel columns onto Поставщик properties for the customizable import, then post-processes
 * every imported supplier. GetPropertyInfoList declares the bindable columns, their descriptions
 * and the header regexes used to guess the mapping, and base.Run imports rows using that list. The
 * overridden Run then derives ТипОрганизации from the length of ИНН and sets ИП for some
 * individual suppliers. Finally it passes each supplier to
 * ПоставщикDto2ПоставщикConverter.GuessEmptyProperties.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain.Справочники;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Presenters.Import.CustomizableImportFromExcel
{
    public class ПоставщикCustomizableImportFromExcelPresenter :
        CustomizableImportFromExcelPresenter<Поставщик>
    {
        public ПоставщикCustomizableImportFromExcelPresenter(ICustomizableImportFromExcelView view, IMessageView messageView) :
            base(view, messageView)
        {
        }

        /// <summary>
        /// Every column mapping is accepted without further checks in this presenter.
        /// </summary>
        protected override ValidationResult ValidateСопоставлениеСтолбцов()
        {
            return ValidationResult.Ok;
        }

        /// <summary>
        /// Each Bind adds a mapped property, and the Description and RegexGuessRule calls after it
        /// refine that entry. A header such as "Факт. адрес" matches "Факт.*адрес" and is guessed
        /// as АдресМестаНахождения. Nested paths bind the fields of КонтактнаяИнформация.
        /// </summary>
        protected override PropertyInfoList GetPropertyInfoList()
        {
            return new PropertyInfoListBuilder<Поставщик>
                   {
                       AddExactGuessRuleAutomatically = true
                   }
                   .BindString(x => x.Наименование)
                   .BindString(x => x.КраткоеНаименование)
                   .BindString(x => x.ИНН)
                   .BindString(x => x.КПП)
                   .BindString(x => x.Юр_адрес)
                   .Description("Почтовый адрес")
                   .RegexGuessRule(@"Юр.*адрес", SearchLocation.Header)
                   .BindString(x => x.АдресМестаНахождения)
                   .Description("Адрес местонахождения")
                   .RegexGuessRule(@"Факт.*адрес", SearchLocation.Header)
                   .BindString(x => x.ПочтовыйИндекс)
                   .Description("Почтовый индекс")
                   .BindString(x => x.Руководитель)
                   .BindString(x => x.ОргПравоваяФормаКод)
                   .Description("ОКОПФ")
                   .BindNullableDate(x => x.ДатаПостановкиНаУчет)
                   .Description("Дата постановки на учет в налоговом органе")
                   .RegexGuessRule(@"налог", SearchLocation.Header)
                   .BindString(x => x.ОКТМО)
                   .BindString(x => x.ОКПО)
                   .BindString(x => x.ОКФС)
                   .BindBool(x => x.СубъектМалогоПредпринимательства)
                   .Description("Субъект малого предпринимательства")
                   .RegexGuessRule(@"СМП", SearchLocation.Header)
                   .BindBool(x => x.СОНО)
                   .Description("Социально-ориентированная некомерческая организация")
                   .BindBool(x => x.ОрганизацияИнвалидов)
                   .Description("Организация инвалидов")
                   .RegexGuessRule(@"инвалид", SearchLocation.Header)
                   .BindBool(x => x.УчреждениеУИС)
                   .Description("Учреждение УИС")
                   .BindString(x => x.КонтактнаяИнформация.Фамилия)
                   .Description("Контактная информация: фамилия")
                   .BindString(x => x.КонтактнаяИнформация.Имя)
                   .Description("Контактная информация: имя")
                   .BindString(x => x.КонтактнаяИнформация.Отчество)
                   .Description("Контактная информация: отчество")
                   .BindString(x => x.КонтактнаяИнформация.Телефон)
                   .Description("Контактная информация: телефон")
                   .BindString(x => x.КонтактнаяИнформация.ЭлектроннаяПочта)
                   .Description("Контактная информация: электронная почта")
                   .BindString(x => x.КонтактнаяИнформация.Дополнительно)
                   .Description("Контактная информация: дополнительно")
                   .InfoList;
        }

        /// <summary>
        /// Post-processing runs after base.Run, so it sees the converted list. It changes the items
        /// in place and returns the same list.
        /// </summary>
        public override IList<Поставщик> Run()
        {
            var lst = base.Run();
            // Matches ИП case-insensitively when it is followed by whitespace or the end of the
            // string. For example, "ип Ромашка" and a name ending in " ИП" both match.
            var regexQuotes = new Regex(@"(^|\s*)ИП($|\s+)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            foreach (var поставщик in (lst).WithEnumerable())
            {
                // A 12-character ИНН gives ФизическоеЛицо. Any other length gives ЮридическоеЛицо,
                // and so does a null ИНН, because the null-conditional length does not equal 12.
                поставщик.ТипОрганизации = поставщик.ИНН?.Length == 12 ? ТипОрганизацииПоставщика.ФизическоеЛицо : ТипОрганизацииПоставщика.ЮридическоеЛицо;
                if (поставщик.ТипОрганизации == ТипОрганизацииПоставщика.ФизическоеЛицо)
                {
                    // Applies only to individuals. ИП becomes true when the code is exactly
                    // "50102", or when the code is empty and Наименование matches the ИП regex. A
                    // null Наименование is treated as empty and does not match. ИП is never set
                    // back to false here.
                    if (поставщик.ОргПравоваяФормаКод == "50102"
                        || (поставщик.ОргПравоваяФормаКод.IsNullOrEmpty() && regexQuotes.IsMatch(поставщик.Наименование.NullAsEmpty())))
                    {
                        поставщик.ИП = true;
                    }
                }
                // Runs after ТипОрганизации and ИП are assigned, so it works with the derived
                // values.
                ПоставщикDto2ПоставщикConverter.GuessEmptyProperties(поставщик);
            }
            return lst;
        }
    }
}
