/*
 * Base class for readers that map supplier data from Fz44 documents into domain objects. It shares
 * helpers with its subclasses. One copies a notice registry number from the documents into a
 * purchase and another sets a purchase method; both act only when the purchase lacks a value.
 * Others warn when a contract has no supplier or more than one, fill a placeholder name built from
 * tax identifiers, and keep an organizational legal form code only if the injected lookup service
 * knows it. The main mapping turns a Russian legal entity supplier record into a
 * ПоставщикВКонтракте, filling names, flags, identifiers, addresses and contacts before the name
 * correction.
 */
namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Costs.Domain;
    using Costs.Domain.Закупки;
    using Costs.Domain.Контракты;
    using Costs.Domain.ReadonlyСправочники;
    using Costs.Domain.Справочники;
    using Costs.Eis.Scheme.Fz44;
    using Mirivex.Clr;
    using Mirivex.Domain.Standard_1_2;
    using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

    public class ПоставщикBaseXmlReader : Fz44XmlReader
    {
        protected readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;

        public ПоставщикBaseXmlReader(ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, OkeiService okeiService) : base(okeiService)
        {
            _оргПравоваяФормаService = оргПравоваяФормаService;
        }

        /// <summary>
        /// Blank numbers are skipped and the rest are compared exactly, without trimming. For docs
        /// holding "A", "A" and null, the result is "A". Two distinct non-blank numbers make
        /// SingleOrDefault throw InvalidOperationException. A purchase that already has a non-blank
        /// number keeps it.
        /// </summary>
        protected static void ReadРеестровыйНомерЗакупки(Закупка закупка, IList<ImportDocumentWrapper> docs)
        {
            var регНомерИз44ФЗДокументов =
                docs
                .Select(x => x.РеестровыйНомерИзвещения)
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Distinct()
                .SingleOrDefault();

            if (регНомерИз44ФЗДокументов != null)
            {
                // Creates the integration info on demand, so callers need not prepare it before
                // the number is written.
                if (закупка.ИнформацияОбИнтеграцииСООС == null)
                    закупка.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();

                if (string.IsNullOrWhiteSpace(закупка.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки)) закупка.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = регНомерИз44ФЗДокументов;
            }
        }

        protected void CheckThatOne(IEnumerable поставщики)
        {
            if (поставщики == null)
                Warn("Не указан поставщик");
            else
            {
                // The non-generic sequence must be cast before LINQ can count it. Take(2) stops
                // enumeration early: five suppliers give a count of 2 and fall to the default
                // branch.
                switch (поставщики.Cast<object>().Take(2).Count())
                {
                    // An empty sequence gets the same warning as a null one.
                    case 0:
                        Warn("Не указан поставщик");
                        break;
                    case 1:
                        break;
                    default:
                        // Only a warning is issued here; picking the first supplier is left to the
                        // caller.
                        Warn("Контракты с несколькими поставщиками не поддерживаются. Будет загружен первый поставщик.");
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces a blank name with a placeholder built from the tax identifiers. With ИНН "123"
        /// and a blank КПП, the result is "Наименование:- ИНН: 123, КПП: -". A null ИНН is
        /// formatted as empty text.
        /// </summary>
        public static void CorrectName(ПоставщикBase поставщик)
        {
            if (string.IsNullOrWhiteSpace(поставщик.Наименование))
            {
                поставщик.Наименование = string.Format("Наименование:- ИНН: {0}, КПП: {1}", поставщик.ИНН, string.IsNullOrWhiteSpace(поставщик.КПП) ? "-" : поставщик.КПП);
            }
        }

        private bool ИННEquals(string x, string y)
        {
            return TrimmedTextEquals(x, y);
        }

        private bool КППEquals(string x, string y)
        {
            return TrimmedTextEquals(x, y);
        }

        /// <summary>
        /// Null counts as empty, so null, "" and "  " are all equal. After trimming, the comparison
        /// is ordinal and case-sensitive.
        /// </summary>
        private bool TrimmedTextEquals(string x, string y)
        {
            return (x ?? "").Trim() == (y ?? "").Trim();
        }

        protected void MergeСпособЗакупки(Закупка закупка, СпособЗакупки способ)
        {
            // A method that is already set and not НеУказан wins. The incoming value is stored
            // without any check, so a null argument replaces a НеУказан method with null.
            if (закупка.СпособЗакупки == null || закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.НеУказан) закупка.СпособЗакупки = способ;
        }

        /// <summary>
        /// Returns the code only if it is non-empty and known to the lookup service. Any unknown
        /// code becomes null instead of being stored.
        /// </summary>
        protected static string GetКодОрганизационноПравовойФормы(zfcs_okopfRef legalForm, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService)
        {
            if (legalForm == null) return null;
            if (string.IsNullOrEmpty(legalForm.code)) return null;
            if (!оргПравоваяФормаService.Contains(legalForm.code)) return null;
            return legalForm.code;
        }

        protected ПоставщикВКонтракте ReadПоставщикВКонтрактеLegalEntityRf(zfcs_contract2015SupplierTypeLegalEntityRF поставщик)
        {
            // Name priority is firmName, then fullName, then shortName.
            var full = поставщик.firmName ?? поставщик.fullName ?? поставщик.shortName;
            var sh = поставщик.shortName;

            var поставщикВКонтракте = new ПоставщикВКонтракте(full.ReplaceNon1251CharsWithQuestionMark());

            // XmlSerializer sets statusSpecified only when the status element is present. Without
            // it, every flag keeps its constructor value.
            if (поставщик.statusSpecified)
            {
                // Each status value sets one matching flag. Enum values not listed here change
                // nothing.
                switch (поставщик.status)
                {
                    case zfcs_participantStatusContract2015Type.Учреждение:
                        if (!поставщикВКонтракте.УчреждениеУИС)
                            поставщикВКонтракте.УчреждениеУИС = true;
                        break;
                    case zfcs_participantStatusContract2015Type.ОрганизацияИнвалидов:
                        if (!поставщикВКонтракте.ОрганизацияИнвалидов)
                            поставщикВКонтракте.ОрганизацияИнвалидов = true;
                        break;
                    case zfcs_participantStatusContract2015Type.СубъектМалогоПредпринимательства:
                        if (!поставщикВКонтракте.СубъектМалогоПредпринимательства)
                            поставщикВКонтракте.СубъектМалогоПредпринимательства = true;
                        break;
                    case zfcs_participantStatusContract2015Type.СОНО:
                        if (!поставщикВКонтракте.СОНО)
                            поставщикВКонтракте.СОНО = true;
                        break;
                }
            }

            поставщикВКонтракте.ТипОрганизации = ТипОрганизацииПоставщика.ЮридическоеЛицо;
            поставщикВКонтракте.КраткоеНаименование = sh.ReplaceNon1251CharsWithQuestionMark();
            поставщикВКонтракте.ИНН = поставщик.INN;
            поставщикВКонтракте.КПП = поставщик.KPP;
            поставщикВКонтракте.ОКПО = поставщик.OKPO;
            поставщикВКонтракте.АдресМестаНахождения = поставщик.address;
            // The postal address is preferred, and the nested mailing address is the fallback when
            // it is missing.
            поставщикВКонтракте.Юр_адрес = поставщик.postAddress ?? поставщик.postAdressInfo?.mailingAdress;
            поставщикВКонтракте.КонтактнаяИнформация.Телефон = поставщик.contactPhone.ReplaceNon1251CharsWithQuestionMark();
            поставщикВКонтракте.ОКТМО = поставщик.OKTMO.With(x => x.code);
            поставщикВКонтракте.ДатаПостановкиНаУчет = поставщик.registrationDate;
            // An absent isSubdivision element is read as not a branch.
            поставщикВКонтракте.Филиал = поставщик.isSubdivisionSpecified ? поставщик.isSubdivision : false;
            поставщикВКонтракте.Страна = ГосударствоПоставщика.РоссийскаяФедерация;
            if (поставщик.contactInfo != null)
            {
                // Missing name parts leave gaps: Trim removes only the outer spaces, so a missing
                // middle part leaves two spaces inside.
                поставщикВКонтракте.Руководитель = $"{поставщик.contactInfo.lastName} {поставщик.contactInfo.firstName} {поставщик.contactInfo.middleName}".Trim();
            }
            // The email is trimmed first so that surrounding whitespace is not carried into the
            // stored value.
            поставщикВКонтракте.КонтактнаяИнформация.ЭлектроннаяПочта = поставщик.contactEMail.SafeTrim().ReplaceNon1251CharsWithQuestionMark();
            поставщикВКонтракте.ОргПравоваяФормаКод = GetКодОрганизационноПравовойФормы(поставщик.legalForm, _оргПравоваяФормаService);
            // Must run after ИНН and КПП are assigned, since a placeholder name is built from
            // them.
            CorrectName(поставщикВКонтракте);
            return поставщикВКонтракте;
        }
    }
}
