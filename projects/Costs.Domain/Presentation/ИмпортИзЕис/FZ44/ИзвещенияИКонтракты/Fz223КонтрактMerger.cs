/*
 * Converts one imported 223-FZ contract record into a domain Контракт, along with a supplier, a
 * payment plan, execution stages and specifications. MergeFZ223ContractImportData drives the whole
 * conversion and calls the private helpers for the supplier, the modification, the purchase method
 * and each position. The specifications are then handed to СпецификацииMerger, keyed by EIS GUID
 * or by ordinal number. The instance keeps validationResult between the start and end of a merge,
 * and the two trim sequences are shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе;
using Costs.Infrastructure.Tools;
using Costs.Presentation.ИмпортИзЕис.FZ223.Common;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
    /// <summary>
    /// Each call to MergeFZ223ContractImportData starts by replacing validationResult, so errors
    /// from earlier merges do not carry over.
    /// </summary>
    public class Fz223КонтрактMerger
    {
        /// <summary>
        /// Holds the errors gathered during the current merge, such as specifications that could
        /// not be loaded. The merge method does not return it.
        /// </summary>
        protected ValidationResult validationResult;
        private readonly Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider;
        private readonly OkeiService _okeiService;

        /// <summary>
        /// Contract numbers are capped at 255 characters, and the trimming steps run in the order
        /// they are chained here.
        /// </summary>
        private readonly TrimTransformationSequence _номерДоговораTrimTransformationSequence = new TrimTransformationSequence(255).TrimLeadingAndTrailingWhiteSpaces().TrimRepeatedWhiteSpaces().TrimTailByEllipsis3Chars();

        /// <summary>
        /// Every non-digit is removed before the length limit of 6 is applied, so "123 456" becomes
        /// "123456" first.
        /// </summary>
        private readonly TrimTransformationSequence _почтовыйИндексTrimTransformationSequence = new TrimTransformationSequence(6).TrimWrongSymbols(@"\D", "").TrimTailByEllipsis1Char();

        /// <summary>
        /// The provider is called only during a merge whose data has a purchase method, and it is
        /// called again on every such merge.
        /// </summary>
        public Fz223КонтрактMerger(Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider, OkeiService okeiService)
        {
            this.всеСпособыЗакупкиProvider = всеСпособыЗакупкиProvider;
            _okeiService = okeiService;
        }

        /// <summary>
        /// This must run before anything is added to validationResult.
        /// </summary>
        protected void InitNewMerge()
        {
            validationResult = new ValidationResult();
        }

        public (Контракт контракт, FZ223ContractImportData data) MergeFZ223ContractImportData(FZ223ContractImportData fz223ContractImportData)
        {
            // The reset happens before the null check, so even a call that throws clears the
            // errors from the previous merge.
            InitNewMerge();

            if (fz223ContractImportData == null)
            {
                throw new ArgumentNullException(nameof(fz223ContractImportData));
            }

            // A missing conclusion date is passed to the Контракт constructor as
            // DateTime.MinValue.
            var датаЗаключения = fz223ContractImportData.ДатаЗаключенияДоговора ?? DateTime.MinValue;

            ПоставщикВКонтракте поставщик = null;

            // If no supplier information is present, the contract is built with a null supplier.
            if (fz223ContractImportData.ИнформацияОПоставщике != null)
            {
                поставщик = EnsureПоставщик(fz223ContractImportData.ИнформацияОПоставщике);
            }

            var result = new Контракт(поставщик, датаЗаключения);

            if (fz223ContractImportData.СпособЗакупкиПо223.HasValue)
            {
                // Placing becomes the first permanent method that matches the target while
                // ignoring its name. If nothing matches, Placing stays null.
                var всеСпособы = всеСпособыЗакупкиProvider();
                var целевойСпособЗакупки = GetСпособЗакупки(fz223ContractImportData.СпособЗакупкиПо223.Value);
                
                result.Placing = всеСпособы.FirstOrDefault(x => x.Перманентный && целевойСпособЗакупки.EqualsБезНаименования(x));
            }

            result.Modification = ReadModification(fz223ContractImportData);
            // A missing version is stored as 0.
            result.Версия = (int?) fz223ContractImportData.Version ?? 0;
            result.NotificationNumber = fz223ContractImportData.НомерИзвещенияПо223;
            result.EisContractGuid = fz223ContractImportData.Guid;

            // The СМП status is set only when the flag is true. Otherwise the constructor's
            // default is kept.
            if (fz223ContractImportData.УчастникамиМогутБытьСубъектыМалогоИСреднегоПредпринимательства.GetValueOrDefault())
            {
                result.СтатусПоставщика = СтатусПоставщика.СМП;
            }

            // The registry number is copied only when it is present, so a null does not overwrite
            // what the constructor set.
            if (fz223ContractImportData.РеестровыйНомерДоговора != null)
            {
                result.РеестровыйНомерКонтракта = fz223ContractImportData.РеестровыйНомерДоговора;
            }
            result.ЦенаКонтракта = fz223ContractImportData.ЦенаДоговора ?? 0.0m;
            // This is true when at least one specification flags that its quantity cannot be
            // determined. A null specification list gives false.
            result.НевозможноОпределитьКоличество = fz223ContractImportData.Спецификации != null && fz223ContractImportData.Спецификации.Any(x => x.НевозможноОпределитьКоличество.GetValueOrDefault());

            result.НомерДоговора = _номерДоговораTrimTransformationSequence.Transform(fz223ContractImportData.НомерДоговора);

            result.ПредметКонтракта = fz223ContractImportData.ПредметДоговора;

            // A single execution stage is created only when both the start date and the end date
            // are present. Otherwise the constructor's stages are kept.
            if (fz223ContractImportData.ДатаНачалаИсполненияКонтракта != null && fz223ContractImportData.ДатаОкончанияИсполненияКонтракта != null)
            {
                result.ЭтапыИсполнения = new List<ЭтапИсполненияВКонтракте>
                {
                    new ЭтапИсполненияВКонтракте
                    {
                        StartDate = fz223ContractImportData.ДатаНачалаИсполненияКонтракта.Value,
                        EndDate = fz223ContractImportData.ДатаОкончанияИсполненияКонтракта.Value
                    }
                };
            }

            result.UrlEis223 = fz223ContractImportData.urlEIS;

            // The plan is cleared first so that it holds only the rows produced by this import.
            result.ExplicitSpecifiedПланОплаты.Clear();

            // With yearly sums there is one row per sum. Without them there is one annual row. Its
            // year comes from the start date, then the conclusion date, then 2001, and its amount
            // is the price or 0. For example, with no sums, no start date and a price of 100, the
            // row gets the conclusion date's year and the amount 100.
            if (fz223ContractImportData.YearSumms.Count > 0)
            {
                foreach (var item in fz223ContractImportData.YearSumms)
                {
                    var СтрокаПлана = new ПланОплатыКонтракта
                    {
                        Год = item.Year,
                        СуммаВРублях = item.Summ,
                    };

                    result.ExplicitSpecifiedПланОплаты.Add(СтрокаПлана);
                }
            }
            else
            {
                var СтрокаПлана = new ПланОплатыКонтракта
                {
                    Год = (fz223ContractImportData.ДатаНачалаИсполненияКонтракта ?? fz223ContractImportData.ДатаЗаключенияДоговора ?? new DateTime(2001, 1, 1)).Year,
                    Месяц = null, //указываем что это годовая сумма
                    СуммаВРублях = fz223ContractImportData.ЦенаДоговора ?? 0.0m,
                };
                result.ExplicitSpecifiedПланОплаты.Add(СтрокаПлана);
            }

            result.ЕстьСубподрядчикиСМСП223ФЗ = fz223ContractImportData.ЕстьСубподрядчикиСМСП;
            result.СуммаДоговоровССубподрядчикамиСМСП223ФЗ = fz223ContractImportData.СуммаДоговоровССубподрядчикамиСМСП;

            // Last() cannot fail here, because both branches above add at least one row. Only that
            // last row receives the stage key, and its EndDate may be null.
            result.ExplicitSpecifiedПланОплаты.Last().ЭтапKey = new ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey
            {
                EndDate = fz223ContractImportData.ДатаОкончанияИсполненияКонтракта
            };

            // A null list of specifications becomes an empty list. Because All is true on an empty
            // list, an empty list goes down the GUID route.
            var спецификации = fz223ContractImportData.Спецификации?.Select(GetСпецификацияКонтракта).ToList() ?? new List<Costs.Domain.Контракты.СпецификацияКонтракта>();

            // The GUID route is used only when every position has a GUID, and the ordinal route
            // only when every position has an ordinal. A mix records an error, and the contract is
            // still returned without merged specifications.
            if (спецификации.All(x => !string.IsNullOrEmpty(x.PositionEisGuid)))
            {
                СпецификацииMerger.MergeСпецификацииКонтрактаПо223Guid(result, спецификации);
            }

            else if (спецификации.All(x => x.ContractPositionEisOrdinalNumber.HasValue))
            {
                СпецификацииMerger.MergeСпецификацииКонтрактаПо223PositionOrdinal(result, спецификации);
            }
            else
            {
                validationResult.AddError("Спецификации не загружены");
            }

            // The input is returned together with the contract so that the caller keeps both.
            return (result, fz223ContractImportData);
        }

        /// <summary>
        /// Returns null unless the data marks a contract change. The reason is always Unknown. The
        /// first change document, if there is one, supplies the date, the description and the
        /// number. Otherwise the modification description and the approval date are used. The
        /// amount is the contract price, which may be null.
        /// </summary>
        private КонтрактModification ReadModification(FZ223ContractImportData d)
        {
            if (!d.changeContract)
            {
                return null;
            }

            var isModificationContract = new КонтрактModification();
            isModificationContract.ПричинаИзмененияКонтракта = ПричинаИзмененияУсловийКонтракта.Unknown;
            var содержащийсяДокумент = d.contractChangeDocs?.FirstOrDefault();

            if (содержащийсяДокумент != null)
            {
                isModificationContract.ДатаДокумента = содержащийсяДокумент.docDate;
                isModificationContract.Описание = содержащийсяДокумент.additionalInfo;
                isModificationContract.Номер = содержащийсяДокумент.docNum;
            }
            else
            {
                isModificationContract.ModificationDescription = d.modificationDescription;
                isModificationContract.ДатаДокумента = d.approveDate;
            }

            isModificationContract.Сумма = d.ЦенаДоговора;
            return isModificationContract;
        }

        /// <summary>
        /// Builds a 223-FZ target method that is used only for the name-insensitive comparison in
        /// the merge. Unlisted enum values map to Другой, and Иной comes from the domain factory.
        /// </summary>
        private СпособЗакупки GetСпособЗакупки(FZ223ContractImportData.СпособЗакупки способ)
        {
            switch (способ)
            {
                case FZ223ContractImportData.СпособЗакупки.Конкурс:
                    return new СпособЗакупки(Закон.ФЗ_223, ТипРазмещения.Конкурс, СлучайРазмещения.НеУказан, false, true);
                case FZ223ContractImportData.СпособЗакупки.Аукцион:
                    return new СпособЗакупки(Закон.ФЗ_223, ТипРазмещения.Аукцион, СлучайРазмещения.НеУказан, false, true);
                case FZ223ContractImportData.СпособЗакупки.ЕП:
                    return new СпособЗакупки(Закон.ФЗ_223, ТипРазмещения.ЕдинственныйПоставщик, СлучайРазмещения.НеУказан, false, true);
                case FZ223ContractImportData.СпособЗакупки.Иной:
                    return СпособЗакупки.Get223Иной();
                default:
                    return new СпособЗакупки(Закон.ФЗ_223, ТипРазмещения.Другой, СлучайРазмещения.НеУказан, false, true);
            }
        }

        // для 223 ФЗ.
        public Costs.Domain.Контракты.СпецификацияКонтракта GetСпецификацияКонтракта(FZ223ContractImportData.Спецификация position)
        {
            // A null position produces a null result. The classifier is always set to ОКПД2.
            if (position == null)
            {
                return null;
            }

            var единицаИзмерения = new ЕдиницаИзмерения(position.ЕдиницаИзмеренияOkeiCode, position.ЕдиницаИзмеренияOkeiName);

            var result = new СпецификацияКонтракта
            {
                Описание = position.Наименование,
                ОКПД = position.ОКПД2,
                КлассификаторКода = КлассификаторКода.ОКПД2,
                ЕдиницаИзмерения = единицаИзмерения,
                Количество = position.Количество,
                PositionEisGuid = position.PositionGuid,
                ContractPositionEisOrdinalNumber = position.ordinalNumber,
                ЦенаЗаЕдиницу = position.UnitPrice,
                ТипОбъектаЗакупки = ConvertТипОбъектаЗакупки(position.ТипОбъекта),
                СтраныПроизводителяТовара = ConvertСтраны(position.СтраныПроисхождения),
            };

            // A quantity of zero is treated as unspecified and stored as null.
            if (result.Количество == 0)
            {
                result.Количество = null;
            }

            return result;
        }

        /// <summary>
        /// Never returns null. A missing country list becomes an empty list.
        /// </summary>
        private IList<СтранаПроизводителяТовара> ConvertСтраны(List<FZ223ContractImportData.Страна> страныПроисхождения)
        {
            if (страныПроисхождения == null)
            {
                return new List<СтранаПроизводителяТовара>();
            }

            return страныПроисхождения.Select(x => new СтранаПроизводителяТовара { Код = x.Code, Наименование = x.Name }).ToList();
        }

        /// <summary>
        /// Any value other than Товар, Работа or Услуга maps to НеВыбрано.
        /// </summary>
        private ТипОбъектаЗакупки ConvertТипОбъектаЗакупки(FZ223ContractImportData.ТипОбъектаЗакупки типОбъекта)
        {
            switch (типОбъекта)
            {
                case FZ223ContractImportData.ТипОбъектаЗакупки.Товар:
                    return ТипОбъектаЗакупки.Товар;
                case FZ223ContractImportData.ТипОбъектаЗакупки.Работа:
                    return ТипОбъектаЗакупки.Работа;
                case FZ223ContractImportData.ТипОбъектаЗакупки.Услуга:
                    return ТипОбъектаЗакупки.Услуга;
                default:
                    return ТипОбъектаЗакупки.НеВыбрано;
            }
        }

        private ПоставщикВКонтракте EnsureПоставщик(SupplierImportData supplierData)
        {
            // For a null input there is nothing to build, so the supplier becomes null.
            if (supplierData == null)
            {
                return null;
            }

            var имяПоставщика = supplierData.Наименование.ReplaceNon1251CharsWithQuestionMark();
            var result = new ПоставщикВКонтракте(имяПоставщика);

            return MergeПоставщикВКонтракте(result, supplierData);
        }

        private ПоставщикВКонтракте MergeПоставщикВКонтракте(ПоставщикВКонтракте result, SupplierImportData поставщик)
        {
            if (result == null)
                return null;

            // Every type other than ФизическоеЛицо is stored as a legal entity.
            result.ТипОрганизации = поставщик.Тип == ТипОрганизации.ФизическоеЛицо ? ТипОрганизацииПоставщика.ФизическоеЛицо : ТипОрганизацииПоставщика.ЮридическоеЛицо;

            result.ИНН = поставщик.ИНН;
            result.КПП = поставщик.КПП;
            result.СубъектМалогоПредпринимательства = поставщик.СМП.GetValueOrDefault();
            result.ДатаПостановкиНаУчет = поставщик.ДатаПостановкиНаУчетВНалоговомОргане;
            result.ИП = поставщик.ИП.GetValueOrDefault();
            result.КодСтраны = поставщик.АдресПостояннойРегистрации?.КодСтраны;
            result.ОКПО = поставщик.ОКПО;
            result.ОКФС = поставщик.ОКОПФName;
            result.ОргПравоваяФормаКод = поставщик.ОКОПФCode;

            // Страна is looked up from the registration country code whenever a registration
            // address exists, whatever the supplier's residency.
            if (поставщик.АдресПостояннойРегистрации != null)
            {
                result.Страна = Fz44XmlReader.GetГосударствоByОКСМ(поставщик.АдресПостояннойРегистрации.КодСтраны);
            }

            // For non-residents, the registration address gives the legal address, while contacts,
            // ОКТМО, postal index, region and location come from the address of stay in Russia.
            // For residents, the registration address alone fills the legal address, ОКТМО, index
            // and region, and contact information is left untouched.
            if (поставщик.НеРезидентРф.GetValueOrDefault())
            {
                var ар = поставщик.АдресПостояннойРегистрации;
                if (ар != null)
                {
                    // The same text goes into both fields. For example, city X, street Y, house 1,
                    // building 2, office 3 and country code C give "Страна C, г. X, ул. Y д. 1 2 -
                    // 3". Null parts format as empty text.
                    result.Юр_адрес = result.АдресВСтранеРегистрации = string.Format("Страна {5}, г. {0}, ул. {1} д. {2} {3} - {4}", ар.city, ар.street, ар.house, ар.building, ар.office, ар.КодСтраны);
                }

                if (поставщик.АдресПребыванияНаТерриторииРф != null)
                {
                    var ап = поставщик.АдресПребыванияНаТерриторииРф;
                    // The e-mail is trimmed before its characters are replaced. A null e-mail
                    // stays null.
                    var eMail = ап.ЭлектроннаяПочта?.Trim().ReplaceNon1251CharsWithQuestionMark();
                    result.КонтактнаяИнформация = new КонтактнаяИнформация { Телефон = ап.Телефон, ЭлектроннаяПочта = eMail };
                    result.ОКТМО = ап.ОКТМО;
                    result.ПочтовыйИндекс = _почтовыйИндексTrimTransformationSequence.Transform(ап.ПочтовыйИндекс);
                    // The region code is cut to two characters, so "770" becomes "77".
                    result.Регион = new Регион { КодРегиона = LimitString(ап.regionCode, 2), Название = ап.regionName };
                    result.ТелефонВСтранеРегистрации = ап.Телефон;
                    result.АдресМестаНахождения = string.Format("г. {0}, ул. {1} д. {2} {3} - {4}", ап.city, ап.street, ап.house, ап.building, ап.office);
                }
            }
            else if (поставщик.АдресПостояннойРегистрации != null)
            {
                var ар = поставщик.АдресПостояннойРегистрации;
                // Unlike the non-resident format, this legal address carries no country prefix.
                result.Юр_адрес = string.Format("г. {0}, ул. {1} д. {2} {3} - {4}", ар.city, ар.street, ар.house, ар.building, ар.office);
                result.ОКТМО = поставщик.АдресПостояннойРегистрации.ОКТМО;
                result.ПочтовыйИндекс = _почтовыйИндексTrimTransformationSequence.Transform(поставщик.АдресПостояннойРегистрации.ПочтовыйИндекс);
                result.Регион = new Регион { КодРегиона = LimitString(поставщик.АдресПостояннойРегистрации.regionCode, 2), Название = поставщик.АдресПостояннойРегистрации.regionName };
            }

            // The name is corrected only after every other field has been filled.
            ПоставщикBaseXmlReader.CorrectName(result);
            return result;
        }

        /// <summary>
        /// Returns the first l characters when s is longer than l. For null, the lifted comparison
        /// is false, so null is returned. For example, "abc" with l = 2 gives "ab".
        /// </summary>
        private string LimitString(string s, int l) => s?.Length > l ? s.Substring(0, l) : s;
    }
}
