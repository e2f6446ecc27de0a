/*
 * Turns the supplier block of a contract, as read from its XML schema classes, into a
 * ПоставщикВКонтракте domain object, with the supplier's payment accounts attached.
 * ReadПоставщикВКонтракте looks through the block's items and sends each supplier-kind item to a
 * reader for that kind: Russian legal entity, foreign legal entity, Russian individual, Russian
 * individual entrepreneur, or foreign individual, each with a separate "isCulture" twin. Each
 * reader fills the identity, address, contact, country and status fields. It then runs CorrectName
 * on the result. The account-details item is read only after a supplier exists, because how each
 * account is filled depends on the supplier's ТипОрганизации.
 */
namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Costs.Domain.ReadonlyСправочники;
    using Costs.Domain.Контракты;
    using Costs.Eis.Scheme.Fz44;

    using JetBrains.Annotations;

    using Mirivex.Clr;

    using K = Costs.Domain.ПланыОплат.КодПоступленияСредств;

    /// <summary>
    /// Stateless apart from the lookup services kept by ПоставщикBaseXmlReader, so one instance can
    /// read any number of contracts.
    /// </summary>
    public class ПоставщикВКонтрактеXmlReader : ПоставщикBaseXmlReader
    {
        /// <summary>
        /// Both services go to the base class; this class uses only the base's
        /// _оргПравоваяФормаService field, in MergeПоставщикВКонтракте.
        /// </summary>
        public ПоставщикВКонтрактеXmlReader([NotNull] ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, [NotNull] OkeiService okeiService)
            : base(оргПравоваяФормаService, okeiService)
        {
        }

        /// <summary>
        /// Returns null when the block holds no supplier item of a known kind. Items must not be
        /// null, because the loop below walks it without a check.
        /// </summary>
        [CanBeNull]
        public ПоставщикВКонтракте ReadПоставщикВКонтракте(zfcs_contract2015SupplierInfoType contract2015SupplierInfo)
        {
            ПоставщикВКонтракте supplier = null;
            // Items mixes supplier variants with other elements such as account details; anything
            // not matched below is skipped by the switch.
            foreach (object supplierInfo in contract2015SupplierInfo.Items)
            {
                switch (supplierInfo)
                {
                    // Each match overwrites supplier, so if several supplier items were present
                    // the last one in document order would win.
                    case zfcs_contract2015SupplierInfoTypeIndividualPersonForeignState supplierIpForeignStatePerson:
                        supplier = ReadПоставщикВКонтрактеForeignPerson(supplierIpForeignStatePerson);
                        break;
                    case zfcs_contract2015SupplierInfoTypeIndividualPersonForeignStateisCulture supplierPersonForeignStatePersonCulture:
                        supplier = ReadПоставщикВКонтрактеForeignPersonCulture(supplierPersonForeignStatePersonCulture);
                        break;
                    case zfcs_contract2015SupplierInfoTypeIndividualPersonRF supplierIpPerson:
                        supplier = ReadПоставщикВКонтрактеPersonRf(supplierIpPerson);
                        break;

                    case zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntr supplierIpIpPerson:
                        supplier = ReadПоставщикВКонтрактеИПEntr(supplierIpIpPerson);
                        break;

                    case zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCulture supplierPersonIpPersonCulture:
                        supplier = ReadПоставщикВКонтрактеИПEntrC(supplierPersonIpPersonCulture);
                        break;

                    case zfcs_contract2015SupplierInfoTypeIndividualPersonRFisCulture supplierPersonIpPerson:
                        supplier = ReadПоставщикВКонтрактеИПC(supplierPersonIpPerson);
                        break;

                    case zfcs_contract2015SupplierInfoTypeLegalEntityForeignState supplierFleForeignState:
                        supplier = ReadПоставщикВКонтрактеFLE(supplierFleForeignState);
                        break;

                    case zfcs_contract2015SupplierInfoTypeLegalEntityRF supplierLeRf:
                        supplier = ReadПоставщикВКонтрактеLE(supplierLeRf);
                        break;
                }
            }

            // Without a supplier there is nothing to hang account details on, so they are ignored
            // in that case.
            if (supplier == null)
            {
                return null;
            }

            // SingleOrDefault allows zero or one account-details element; two or more make it
            // throw InvalidOperationException.
            var supplierAccountsDetails = contract2015SupplierInfo.Items.OfType<zfcs_contract2015SupplierInfoTypeSupplierAccountsDetails>().SingleOrDefault();
            if (supplierAccountsDetails != null)
            {
                MergeSupplierAccountsDetails(supplier, supplierAccountsDetails);
            }

            return supplier;
        }

        /// <summary>
        /// Replaces the supplier's УниверсальныеПлатежныеРеквизитыВКонтрактеВременные with one
        /// entry per account, in source order; an absent account list leaves that property
        /// untouched.
        /// </summary>
        private void MergeSupplierAccountsDetails(ПоставщикВКонтракте поставщик, zfcs_contract2015SupplierInfoTypeSupplierAccountsDetails supplierAccountsDetails)
        {
            if (supplierAccountsDetails.supplierAccountDetails == null)
            {
                return;
            }

            var accounts = new List<УниверсальныеПлатежныеРеквизитыВКонтракте>();
            foreach (var accountDetail in supplierAccountsDetails.supplierAccountDetails)
            {
                accounts.Add(ReadAccountDetail(accountDetail, поставщик));
            }

            // The list is assigned whole rather than appended, so calling this twice keeps only
            // the second set of accounts.
            поставщик.УниверсальныеПлатежныеРеквизитыВКонтрактеВременные = accounts;
        }

        /// <summary>
        /// Needs the supplier so that legal-entity-only fields can be filled; the supplier's
        /// ТипОрганизации must already be set, which every reader above does.
        /// </summary>
        private УниверсальныеПлатежныеРеквизитыВКонтракте ReadAccountDetail(accountDetailsType accountDetail, ПоставщикВКонтракте поставщик)
        {
            var universalPaymentDetail = new УниверсальныеПлатежныеРеквизитыВКонтракте();
            // Maps schema codes Item01 through Item06 onto the six account kinds; any other value,
            // including one added to the schema later, gives null rather than an exception.
            universalPaymentDetail.ТипЛицевогоСчета =
                accountDetail.accountType == accountTypeType.Item01 ? (ТипЛицевогоСчета?)ТипЛицевогоСчета.ЛицевойСчетВФК :
                    accountDetail.accountType == accountTypeType.Item02 ? (ТипЛицевогоСчета?)ТипЛицевогоСчета.ЛицевойСчетВФО :
                        accountDetail.accountType == accountTypeType.Item03 ? (ТипЛицевогоСчета?)ТипЛицевогоСчета.РасчетныйСчетВБанке :
                            accountDetail.accountType == accountTypeType.Item04 ? (ТипЛицевогоСчета?)ТипЛицевогоСчета.СчетЭскроу :
                                accountDetail.accountType == accountTypeType.Item05 ? (ТипЛицевогоСчета?)ТипЛицевогоСчета.СчетДляДенежныхСредств :
                                accountDetail.accountType == accountTypeType.Item06 ? (ТипЛицевогоСчета?)ТипЛицевогоСчета.СчетДляНалогов : null;
            universalPaymentDetail.НомерЛицевогоСчета = accountDetail.personalAccountNumber;
            universalPaymentDetail.НомерБанковскогоСчета = accountDetail.bankAccountNumber;
            // sid is optional in the schema; when sidSpecified is false the stored value is 0, not
            // the default of the generated field.
            universalPaymentDetail.Sid = accountDetail.sidSpecified ? accountDetail.sid : 0;
            universalPaymentDetail.БИКБанка = accountDetail.bik;
            universalPaymentDetail.КоррСчетБанка = accountDetail.corrAccountNumber;

            universalPaymentDetail.НазначениеПлатежныхРеквизитов = НазначениеПлатежныхРеквизитов.Поставщик;
            // The 160-character counterparty name is preferred; the plain counterpartyName is used
            // only when it is null.
            universalPaymentDetail.НаименованиеКонтрагента = accountDetail.counterparty160Name ?? accountDetail.counterpartyName;
            // Runs after the account kind and НазначениеПлатежныхРеквизитов are set, because
            // ReadКодПоступления asks this same object whether a receipt code is allowed, and that
            // check sees only the fields filled above.
            universalPaymentDetail.КодПоступления = ReadКодПоступления(accountDetail, universalPaymentDetail);
            // OKTMO and KBK are copied only for legal entities; for individuals both stay at their
            // defaults even when the XML carries them.
            if (поставщик.ТипОрганизации == Costs.Domain.Справочники.ТипОрганизацииПоставщика.ЮридическоеЛицо)
            {
                // Only an OKTMORef item yields a code; a missing OKTMOInfo or an item of another
                // type gives null.
                universalPaymentDetail.ОКТМО = (accountDetail.OKTMOInfo?.Item as OKTMORef)?.code;
                universalPaymentDetail.КБК = accountDetail.KBK;
            }

            return universalPaymentDetail;
        }

        /// <summary>
        /// Yields null either when the payment details do not admit a supplier receipt code or when
        /// the XML has none.
        /// </summary>
        [CanBeNull]
        private static K? ReadКодПоступления(accountDetailsType accountDetail, УниверсальныеПлатежныеРеквизитыВКонтракте универсальныеПлатежныеРеквизиты)
        {
            // The permission check comes first, so a receipt code present in the XML is discarded
            // for details that do not allow one.
            if (!универсальныеПлатежныеРеквизиты.КодПоступленияПоставщикаДопустим())
            {
                return null;
            }
            // When receiptCode is absent the ?. chain passes null on to MapEisCode.
            return (accountDetail.receiptCode?.code).MapEisCode<K>();
        }

        /// <summary>
        /// Both EGRULInfo and otherInfo are required here. Missing data is reported by exception,
        /// not by a null return.
        /// </summary>
        [CanBeNull]
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеLE(zfcs_contract2015SupplierInfoTypeLegalEntityRF supplier)
        {
            if (supplier.EGRULInfo == null || supplier.otherInfo == null)
            {
                throw new InvalidOperationException("Нет информации о поставщике.");
            }

            string наименование;
            string кратКНаим;
            string адресМестаНахождения;
            string кпп;
            string кодОрганизационноПравовойФормы;
            bool isBranch;
            // A subdivision replaces the head entity's name, address, KPP and legal-form code with
            // its own, clears the short name and marks the supplier as a branch. The OGRN, INN and
            // status still come from the head entity. The subdivision's own EGRULInfo must be
            // present, since it is read without a check.
            if (supplier.legalEntityRFSubdivision != null)
            {
                наименование = supplier.legalEntityRFSubdivision.EGRULInfo.fullName;
                кратКНаим = null;
                адресМестаНахождения = supplier.legalEntityRFSubdivision.EGRULInfo.address;
                кпп = supplier.legalEntityRFSubdivision.EGRULInfo.KPP;
                кодОрганизационноПравовойФормы = supplier.legalEntityRFSubdivision.EGRULInfo.legalForm?.code;
                isBranch = true;
            }
            else
            {
                // Name fallback order is firmName, then fullName, then shortName; for example,
                // with no firmName and a fullName present, fullName is used.
                наименование = supplier.EGRULInfo.firmName ?? supplier.EGRULInfo.fullName ?? supplier.EGRULInfo.shortName;
                кратКНаим = supplier.EGRULInfo.shortName;
                адресМестаНахождения = supplier.EGRULInfo.address;
                кпп = supplier.EGRULInfo.KPP;
                кодОрганизационноПравовойФормы = supplier.EGRULInfo?.legalForm?.code;
                isBranch = false;
            }

            // Fills the shared fields from the head entity first. The assignments below then
            // override the ones that differ for a subdivision.
            var merged = MergeПоставщикВКонтракте(наименование, supplier);

            merged.АдресМестаНахождения = адресМестаНахождения;
            merged.КПП = кпп;
            // ОргПравоваяФормаКод is also overwritten just below with the raw code, replacing the
            // value MergeПоставщикВКонтракте looked up through the service.
            merged.Наименование = наименование.ReplaceNon1251CharsWithQuestionMark();
            merged.КраткоеНаименование = кратКНаим.ReplaceNon1251CharsWithQuestionMark();
            merged.ОргПравоваяФормаКод = кодОрганизационноПравовойФормы;
            merged.Филиал = isBranch;
            merged.КппКрупнейшегоНалогоплательщика = supplier.otherInfo?.largestTaxpayerKPP;

            // Run again because Наименование and КраткоеНаименование were reassigned after
            // MergeПоставщикВКонтракте's own CorrectName call.
            CorrectName(merged);
            return merged;
        }

        /// <summary>
        /// Builds a Russian legal-entity supplier from the head entity's EGRUL and other data.
        /// otherInfo must not be null, because its status fields are read without a check.
        /// </summary>
        private ПоставщикВКонтракте MergeПоставщикВКонтракте(string наименование, zfcs_contract2015SupplierInfoTypeLegalEntityRF supplier)
        {
            var merged = new ПоставщикВКонтракте(наименование.ReplaceNon1251CharsWithQuestionMark());
            // The enum status wins when present; otherwise the coded status reference is used. The
            // two overloads of MergeStatus differ on unknown values.
            if (supplier.otherInfo.statusSpecified)
            {
                MergeStatus(merged, supplier.otherInfo.status);
            }
            else
            {
                MergeStatus(merged, supplier.otherInfo.statusInfo);
            }

            merged.Страна = Costs.Domain.Справочники.ГосударствоПоставщика.РоссийскаяФедерация;
            merged.ТипОрганизации = Costs.Domain.Справочники.ТипОрганизацииПоставщика.ЮридическоеЛицо;
            // Looks the form up through the lookup service held by the base class;
            // ReadПоставщикВКонтрактеLE later replaces this value.
            merged.ОргПравоваяФормаКод = GetКодОрганизационноПравовойФормы(supplier.EGRULInfo.legalForm, this._оргПравоваяФормаService);
            merged.КраткоеНаименование = supplier.EGRULInfo.shortName.ReplaceNon1251CharsWithQuestionMark();
            merged.ОГРН = supplier.EGRULInfo.OGRN;
            merged.ИНН = supplier.EGRULInfo.INN;
            merged.КПП = supplier.EGRULInfo.KPP;
            merged.ОКПО = supplier.otherInfo.OKPO;
            merged.ДатаПостановкиНаУчет = supplier.EGRULInfo.registrationDate;
            merged.АдресМестаНахождения = supplier.EGRULInfo.address;
            merged.Юр_адрес = supplier.otherInfo.postAdressInfo?.mailingAdress;
            merged.ОКТМО = supplier.otherInfo.OKTMO.With(x => x.code);

            merged.КонтактнаяИнформация.Телефон = supplier.otherInfo.contactPhone.ReplaceNon1251CharsWithQuestionMark();
            merged.КонтактнаяИнформация.ЭлектроннаяПочта = supplier.otherInfo.contactEMail.ReplaceNon1251CharsWithQuestionMark();
            zfcs_contactPersonType contactInfo = supplier.otherInfo.contactInfo;
            if (contactInfo != null)
            {
                // Builds "last first middle" and trims the ends, so a missing middle name gives "L
                // F" rather than "L F " (with L and F as the last and first names).
                merged.Руководитель = $"{contactInfo.lastName} {contactInfo.firstName} {contactInfo.middleName}".Trim();
            }

            CorrectName(merged);
            return merged;
        }

        /// <summary>
        /// Maps the coded status onto one flag. Null, "50" and any other unlisted code leave the
        /// supplier unchanged. Flags are only ever set to true here, never cleared.
        /// </summary>
        private void MergeStatus(ПоставщикВКонтракте поставщик, supplierStatusRef statusInfo)
        {
            if (statusInfo == null)
            {
                return;
            }
            // Codes are compared as exact strings, so for example "10" matches but " 10" or "010"
            // does not.
            switch (statusInfo.code)
            {
                case "10":
                    поставщик.УчреждениеУИС = true;
                    break;

                case "20":
                    поставщик.ОрганизацияИнвалидов = true;
                    break;

                case "30":
                    поставщик.СубъектМалогоПредпринимательства = true;
                    break;

                case "40":
                    поставщик.СОНО = true;
                    break;

                case "50":
                    break;
            }
        }

        /// <summary>
        /// For an entrepreneur, both EGRIPInfo and otherInfo are required, or an
        /// InvalidOperationException is thrown. The name is "last first middle" with the ends
        /// trimmed.
        /// </summary>
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеИПEntr(zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntr supplier)
        {
            if (supplier.EGRIPInfo == null || supplier.otherInfo == null)
            {
                throw new InvalidOperationException("Нет информации о поставщике.");
            }

            var merged = new ПоставщикВКонтракте($"{supplier.EGRIPInfo.lastName} {supplier.EGRIPInfo.firstName} {supplier.EGRIPInfo.middleName}".Trim().ReplaceNon1251CharsWithQuestionMark());

            // Only the enum status is read for entrepreneurs. With statusSpecified false no status
            // flag is set, and there is no fallback to a coded status.
            if (supplier.otherInfo.statusSpecified)
            {
                MergeStatus(merged, supplier.otherInfo.status);
            }

            merged.Страна = Costs.Domain.Справочники.ГосударствоПоставщика.РоссийскаяФедерация;
            merged.ТипОрганизации = Costs.Domain.Справочники.ТипОрганизацииПоставщика.ФизическоеЛицо;
            // An individual is their own head, so Руководитель repeats the name just built.
            merged.Руководитель = merged.Наименование;
            merged.КПП = null;
            merged.ОГРН = supplier.EGRIPInfo.OGRNIP;
            merged.ИНН = supplier.EGRIPInfo.INN;
            merged.ДатаПостановкиНаУчет = supplier.EGRIPInfo.registrationDate;
            merged.АдресМестаНахождения = supplier.EGRIPInfo.address;
            merged.Юр_адрес = supplier.otherInfo.postAddressInfo?.mailingAdress;
            merged.ОКТМО = supplier.otherInfo.OKTMO.With(x => x.code);

            merged.КонтактнаяИнформация.Телефон = supplier.otherInfo.contactPhone.ReplaceNon1251CharsWithQuestionMark();
            merged.КонтактнаяИнформация.ЭлектроннаяПочта = supplier.otherInfo.contactEMail.ReplaceNon1251CharsWithQuestionMark();
            // The ИП flag is taken from otherInfo.isIP, not forced to true, even though this
            // branch reads EGRIP data.
            merged.ИП = supplier.otherInfo.isIP;

            CorrectName(merged);
            return merged;
        }

        /// <summary>
        /// A plain Russian individual has no nested sections, so nothing is checked for null before
        /// reading.
        /// </summary>
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеPersonRf(zfcs_contract2015SupplierInfoTypeIndividualPersonRF supplier)
        {
            var merged = new ПоставщикВКонтракте($"{supplier.lastName} {supplier.firstName} {supplier.middleName}".Trim().ReplaceNon1251CharsWithQuestionMark());

            if (supplier.statusSpecified)
            {
                MergeStatus(merged, supplier.status);
            }

            merged.Страна = Costs.Domain.Справочники.ГосударствоПоставщика.РоссийскаяФедерация;
            merged.ТипОрганизации = Costs.Domain.Справочники.ТипОрганизацииПоставщика.ФизическоеЛицо;
            merged.Руководитель = merged.Наименование;
            merged.КПП = null;
            // A plain individual is never marked as an entrepreneur, and no ОГРН is set.
            merged.ИП = false;
            merged.ИНН = supplier.INN;
            merged.ДатаПостановкиНаУчет = supplier.registrationDate;
            merged.АдресМестаНахождения = supplier.address;
            merged.Юр_адрес = supplier.postAddressInfo?.mailingAdress;
            merged.КонтактнаяИнформация.Телефон = supplier.contactPhone.ReplaceNon1251CharsWithQuestionMark();
            merged.КонтактнаяИнформация.ЭлектроннаяПочта = supplier.contactEMail.ReplaceNon1251CharsWithQuestionMark();
            merged.ОКТМО = supplier.OKTMO.With(x => x.code);
            CorrectName(merged);
            return merged;
        }

        /// <summary>
        /// Same steps as ReadПоставщикВКонтрактеИПEntr, applied to the isCulture variant of the
        /// schema type.
        /// </summary>
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеИПEntrC(zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCulture supplier)
        {
            if (supplier.EGRIPInfo == null || supplier.otherInfo == null)
            {
                throw new InvalidOperationException("Нет информации о поставщике.");
            }

            var merged = new ПоставщикВКонтракте($"{supplier.EGRIPInfo.lastName} {supplier.EGRIPInfo.firstName} {supplier.EGRIPInfo.middleName}".Trim().ReplaceNon1251CharsWithQuestionMark());

            if (supplier.otherInfo.statusSpecified)
            {
                MergeStatus(merged, supplier.otherInfo.status);
            }

            merged.Страна = Costs.Domain.Справочники.ГосударствоПоставщика.РоссийскаяФедерация;
            merged.ТипОрганизации = Costs.Domain.Справочники.ТипОрганизацииПоставщика.ФизическоеЛицо;
            merged.Руководитель = merged.Наименование;
            merged.КПП = null;
            merged.ОГРН = supplier.EGRIPInfo.OGRNIP;
            merged.ИНН = supplier.EGRIPInfo.INN;
            merged.ДатаПостановкиНаУчет = supplier.EGRIPInfo.registrationDate;
            merged.АдресМестаНахождения = supplier.EGRIPInfo.address;
            merged.Юр_адрес = supplier.otherInfo.postAddressInfo?.mailingAdress;
            merged.ОКТМО = supplier.otherInfo.OKTMO.With(x => x.code);

            merged.КонтактнаяИнформация.Телефон = supplier.otherInfo.contactPhone.ReplaceNon1251CharsWithQuestionMark();
            merged.КонтактнаяИнформация.ЭлектроннаяПочта = supplier.otherInfo.contactEMail.ReplaceNon1251CharsWithQuestionMark();
            merged.ИП = supplier.otherInfo.isIP;

            CorrectName(merged);
            return merged;
        }

        /// <summary>
        /// Same steps as ReadПоставщикВКонтрактеPersonRf, applied to the isCulture variant of the
        /// schema type.
        /// </summary>
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеИПC(zfcs_contract2015SupplierInfoTypeIndividualPersonRFisCulture supplier)
        {
            var merged = new ПоставщикВКонтракте($"{supplier.lastName} {supplier.firstName} {supplier.middleName}".Trim().ReplaceNon1251CharsWithQuestionMark());

            if (supplier.statusSpecified)
            {
                MergeStatus(merged, supplier.status);
            }

            merged.Страна = Costs.Domain.Справочники.ГосударствоПоставщика.РоссийскаяФедерация;
            merged.ТипОрганизации = Costs.Domain.Справочники.ТипОрганизацииПоставщика.ФизическоеЛицо;
            merged.Руководитель = merged.Наименование;
            merged.КПП = null;
            merged.ИП = false;
            merged.ИНН = supplier.INN;
            merged.ДатаПостановкиНаУчет = supplier.registrationDate;
            merged.АдресМестаНахождения = supplier.address;
            merged.Юр_адрес = supplier.postAddressInfo?.mailingAdress;
            merged.КонтактнаяИнформация.Телефон = supplier.contactPhone.ReplaceNon1251CharsWithQuestionMark();
            merged.КонтактнаяИнформация.ЭлектроннаяПочта = supplier.contactEMail.ReplaceNon1251CharsWithQuestionMark();
            merged.ОКТМО = supplier.OKTMO.With(x => x.code);

            CorrectName(merged);
            return merged;
        }

        /// <summary>
        /// For a foreign legal entity, every nested section is optional. A supplier is returned
        /// even when none is present.
        /// </summary>
        [CanBeNull]
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеFLE(zfcs_contract2015SupplierInfoTypeLegalEntityForeignState supplier)
        {
            // Name fallback order is firmName, then fullNameLat, then fullName, then shortName. So
            // a Latin full name beats the local full name when no firm name is given.
            var наименование = (supplier.firmName ?? supplier.fullNameLat ?? supplier.fullName ?? supplier.shortName).ReplaceNon1251CharsWithQuestionMark();

            var merged = new ПоставщикВКонтракте(наименование);
            if (supplier.statusSpecified)
            {
                MergeStatus(merged, supplier.status);
            }

            // Другое is the default; MergeCountry below replaces it when the registration country
            // is given.
            merged.Страна = Costs.Domain.Справочники.ГосударствоПоставщика.Другое;
            merged.ТипОрганизации = Costs.Domain.Справочники.ТипОрганизацииПоставщика.ЮридическоеЛицо;
            merged.КраткоеНаименование = supplier.shortName.ReplaceNon1251CharsWithQuestionMark();
            merged.КодНалогоплательщикаВСтранеРегистрации = supplier.taxPayerCode.ReplaceNon1251CharsWithQuestionMark();
            // The INN, KPP and registration date are set only when the entity is registered with
            // Russian tax bodies. Otherwise they stay unset.
            if (supplier.registerInRFTaxBodies != null)
            {
                merged.ИНН = supplier.registerInRFTaxBodies.INN;
                merged.КПП = supplier.registerInRFTaxBodies.KPP;
                merged.ДатаПостановкиНаУчет = supplier.registerInRFTaxBodies.registrationDate;
            }

            if (supplier.placeOfStayInRegCountry != null)
            {
                merged.АдресВСтранеРегистрации = supplier.placeOfStayInRegCountry.address;
                merged.ТелефонВСтранеРегистрации = supplier.placeOfStayInRegCountry.contactPhone;
                merged.EmailВСтранеРегистрации = supplier.placeOfStayInRegCountry.contactEMail;
            }

            if (supplier.placeOfStayInRF != null)
            {
                merged.АдресМестаНахождения = supplier.placeOfStayInRF.address;
                merged.Юр_адрес = supplier.placeOfStayInRF.postAdressInfo?.mailingAdress;
                merged.КонтактнаяИнформация.Телефон = supplier.placeOfStayInRF.contactPhone.ReplaceNon1251CharsWithQuestionMark();
                // Unlike the phone, the e-mail is passed through SafeTrim before
                // ReplaceNon1251CharsWithQuestionMark.
                merged.КонтактнаяИнформация.ЭлектроннаяПочта = supplier.placeOfStayInRF.contactEMail.SafeTrim().ReplaceNon1251CharsWithQuestionMark();
                merged.ОКТМО = supplier.placeOfStayInRF.OKTMO.With(x => x.code);
            }

            // Runs after the Страна default, so a known registration country overrides Другое, and
            // a missing one keeps it.
            MergeCountry(merged, supplier.placeOfStayInRegCountry?.country);

            CorrectName(merged);
            return merged;
        }

        /// <summary>
        /// A foreign individual is named in first-middle-last order, followed by the Latin spelling
        /// in parentheses.
        /// </summary>
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеForeignPerson(zfcs_contract2015SupplierInfoTypeIndividualPersonForeignState supplier)
        {
            // Only the ends are trimmed, so a missing middle name leaves a double space inside, as
            // in "F  L".
            var fio = $"{supplier.firstName} {supplier.middleName} {supplier.lastName}".Trim();
            var fioLat = $"{supplier.firstNameLat} {supplier.middleNameLat} {supplier.lastNameLat}".Trim();
            // With no Latin name parts at all, the result still ends in " ()". For example, "F M
            // L" with no Latin names gives "F M L ()".
            var merged = new ПоставщикВКонтракте((fio + " (" + fioLat + ")").ReplaceNon1251CharsWithQuestionMark().ReplaceNon1251CharsWithQuestionMark());

            merged.Страна = Costs.Domain.Справочники.ГосударствоПоставщика.Другое;
            merged.ТипОрганизации = Costs.Domain.Справочники.ТипОрганизацииПоставщика.ФизическоеЛицо;
            merged.Руководитель = merged.Наименование;
            merged.КодНалогоплательщикаВСтранеРегистрации = supplier.taxPayerCode.ReplaceNon1251CharsWithQuestionMark();
            if (supplier.registerInRFTaxBodies != null)
            {
                merged.ИНН = supplier.registerInRFTaxBodies.INN;
                // A foreign individual never gets a KPP, even when registered with Russian tax
                // bodies.
                merged.КПП = null;
                merged.ДатаПостановкиНаУчет = supplier.registerInRFTaxBodies.registrationDate;
            }

            if (supplier.placeOfStayInRegCountry != null)
            {
                merged.АдресВСтранеРегистрации = supplier.placeOfStayInRegCountry.address;
                merged.ТелефонВСтранеРегистрации = supplier.placeOfStayInRegCountry.contactPhone.ReplaceNon1251CharsWithQuestionMark();
                merged.EmailВСтранеРегистрации = supplier.placeOfStayInRegCountry.contactEMail.ReplaceNon1251CharsWithQuestionMark();
            }

            if (supplier.placeOfStayInRF != null)
            {
                merged.АдресМестаНахождения = supplier.placeOfStayInRF.address;
                merged.Юр_адрес = supplier.placeOfStayInRF.postAddressInfo?.mailingAdress;
                merged.КонтактнаяИнформация.Телефон = supplier.placeOfStayInRF.contactPhone.ReplaceNon1251CharsWithQuestionMark();
                merged.КонтактнаяИнформация.ЭлектроннаяПочта = supplier.placeOfStayInRF.contactEMail.ReplaceNon1251CharsWithQuestionMark();
                merged.ОКТМО = supplier.placeOfStayInRF.OKTMO.With(x => x.code);
            }

            // Country comes from the registration-country section only; placeOfStayInRF has no
            // effect on Страна.
            MergeCountry(merged, supplier.placeOfStayInRegCountry?.country);

            CorrectName(merged);
            return merged;
        }

        /// <summary>
        /// Same steps as ReadПоставщикВКонтрактеForeignPerson for the isCulture schema variant,
        /// with the name passed through ReplaceNon1251CharsWithQuestionMark once.
        /// </summary>
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеForeignPersonCulture(zfcs_contract2015SupplierInfoTypeIndividualPersonForeignStateisCulture supplier)
        {
            var fio = $"{supplier.firstName} {supplier.middleName} {supplier.lastName}".Trim();
            var fioLat = $"{supplier.firstNameLat} {supplier.middleNameLat} {supplier.lastNameLat}".Trim();
            var merged = new ПоставщикВКонтракте((fio + " (" + fioLat + ")").ReplaceNon1251CharsWithQuestionMark());

            merged.Страна = Costs.Domain.Справочники.ГосударствоПоставщика.Другое;
            merged.ТипОрганизации = Costs.Domain.Справочники.ТипОрганизацииПоставщика.ФизическоеЛицо;
            merged.Руководитель = merged.Наименование;
            merged.КодНалогоплательщикаВСтранеРегистрации = supplier.taxPayerCode.ReplaceNon1251CharsWithQuestionMark();
            if (supplier.registerInRFTaxBodies != null)
            {
                merged.ИНН = supplier.registerInRFTaxBodies.INN;
                merged.КПП = null;
                merged.ДатаПостановкиНаУчет = supplier.registerInRFTaxBodies.registrationDate;
            }

            if (supplier.placeOfStayInRegCountry != null)
            {
                merged.АдресВСтранеРегистрации = supplier.placeOfStayInRegCountry.address;
                merged.ТелефонВСтранеРегистрации = supplier.placeOfStayInRegCountry.contactPhone.ReplaceNon1251CharsWithQuestionMark();
                merged.EmailВСтранеРегистрации = supplier.placeOfStayInRegCountry.contactEMail.ReplaceNon1251CharsWithQuestionMark();
            }

            if (supplier.placeOfStayInRF != null)
            {
                merged.АдресМестаНахождения = supplier.placeOfStayInRF.address;
                merged.Юр_адрес = supplier.placeOfStayInRF.postAddressInfo?.mailingAdress;
                merged.КонтактнаяИнформация.Телефон = supplier.placeOfStayInRF.contactPhone.ReplaceNon1251CharsWithQuestionMark();
                merged.КонтактнаяИнформация.ЭлектроннаяПочта = supplier.placeOfStayInRF.contactEMail.ReplaceNon1251CharsWithQuestionMark();
                merged.ОКТМО = supplier.placeOfStayInRF.OKTMO.With(x => x.code);
            }

            MergeCountry(merged, supplier.placeOfStayInRegCountry?.country);

            CorrectName(merged);
            return merged;
        }

        /// <summary>
        /// Leaves Страна as the caller set it when no country is given. Otherwise it replaces it
        /// with the value Fz44XmlReader.GetГосударствоByОКСМ returns for the country code.
        /// </summary>
        private void MergeCountry(ПоставщикВКонтракте поставщик, zfcs_countryRef country)
        {
            if (country != null)
            {
                поставщик.Страна = Fz44XmlReader.GetГосударствоByОКСМ(country.countryCode);
            }
        }

        /// <summary>
        /// Maps the schema status enum onto one flag. Unlike the coded overload, a value not listed
        /// here throws instead of being ignored.
        /// </summary>
        private void MergeStatus(ПоставщикВКонтракте поставщик, zfcs_participantStatusContract2015Type status)
        {
            switch (status)
            {
                // Both of these statuses are accepted but set no flag.
                case zfcs_participantStatusContract2015Type.С_Б_К:
                case zfcs_participantStatusContract2015Type.Item50:
                    break;

                case zfcs_participantStatusContract2015Type.С_У_И_С:
                    поставщик.УчреждениеУИС = true;
                    break;

                case zfcs_participantStatusContract2015Type.ООИ:
                    поставщик.ОрганизацияИнвалидов = true;
                    break;

                case zfcs_participantStatusContract2015Type.С_М_П:
                    поставщик.СубъектМалогоПредпринимательства = true;
                    break;

                case zfcs_participantStatusContract2015Type.С_О_Н_О:
                    поставщик.СОНО = true;
                    break;

                // Reached by any enum value added to the schema without a case here, which stops
                // reading of the whole supplier.
                default:
                    throw new InvalidOperationException("Неизвестный статус поставщика.");
            }
        }
    }
}
