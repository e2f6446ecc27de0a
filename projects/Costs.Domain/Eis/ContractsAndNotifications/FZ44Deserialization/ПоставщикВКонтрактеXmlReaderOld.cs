/*
 * Converts the supplier block of a 44-FZ contract XML (`zfcs_contract2015SupplierType`) into a
 * domain `ПоставщикВКонтракте`. `ReadПоставщикВКонтракте` walks the block's Items and dispatches
 * each one by runtime type to a per-kind reader. Each reader builds a display name and passes it
 * to the `MergeПоставщикВКонтракте` overload for the same schema type, which fills tax
 * registration, addresses, contacts, OKTMO and country. Each overload passes the name through
 * `ReplaceNon1251CharsWithQuestionMark` and finishes with `CorrectName`. Apart from the services
 * handed to the base constructor, no state is kept between calls.
 */
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Clr;
using System;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public class ПоставщикВКонтрактеXmlReaderOld : ПоставщикBaseXmlReader
    {
        /// <summary>
        /// The two lookup services are only forwarded to the base class; no code shown here calls
        /// them directly.
        /// </summary>
        public ПоставщикВКонтрактеXmlReaderOld(ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, OkeiService okeiService) :
            base(оргПравоваяФормаService, okeiService) { }

        #region ПоставщикВКонтракте

        /// <summary>
        /// Returns the result for the first item whose type is recognised and whose reader gives a
        /// non-null value. Later items are ignored. If there are no items, or none match, it
        /// returns null.
        /// </summary>
        public ПоставщикВКонтракте ReadПоставщикВКонтракте(zfcs_contract2015SupplierType contract2015Supplier)
        {
            foreach (var item in contract2015Supplier.Items)
            {
                // Declared inside the loop so that each item starts without a value left over from
                // the previous one.
                ПоставщикВКонтракте retVal;

                switch (item)
                {
                    case zfcs_contract2015SupplierTypeIndividualPersonForeignState физЛицИностранное:
                        retVal = ReadПоставщикВКонтрактеForeignStatePerson(физЛицИностранное);
                        break;

                    case zfcs_contract2015SupplierTypeIndividualPersonForeignStateisCulture физЛицИностранныйкульт:
                        retVal = ReadПоставщикВКонтрактеForeignStatePersonCulture(физЛицИностранныйкульт);
                        break;

                    case zfcs_contract2015SupplierTypeIndividualPersonRF физЛицРФ:
                        retVal = ReadПоставщикВКонтрактеRfPerson(физЛицРФ);
                        break;

                    case zfcs_contract2015SupplierTypeIndividualPersonRFisCulture физЛицРФкульт:
                        retVal = ReadПоставщикВКонтрактеRfPersonCulture(физЛицРФкульт);
                        break;

                    case zfcs_contract2015SupplierTypeLegalEntityForeignState юрЛицИностранное:
                        retVal = ReadПоставщикВКонтрактеLegalEntityForeign(юрЛицИностранное);
                        break;

                    // Legal entities registered in Russia are handled by
                    // `ReadПоставщикВКонтрактеLegalEntityRf`, which is not defined in this class.
                    case zfcs_contract2015SupplierTypeLegalEntityRF юрЛицРФ:
                        retVal = ReadПоставщикВКонтрактеLegalEntityRf(юрЛицРФ);
                        break;

                    // Any item type not listed yields null, so the loop moves on to the next item
                    // instead of failing.
                    default:
                        retVal = null;
                        break;
                }

                // For example, with Items = [unknown type, RF person], the first pass yields null
                // and the second pass returns the RF person result.
                if (retVal != null) return retVal;
            }

            return null;
        }

        #region RF Person Culture
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеRfPersonCulture(zfcs_contract2015SupplierTypeIndividualPersonRFisCulture поставщик)
        {
            // Russian order is last, first, middle. A null part interpolates as an empty string,
            // and Trim removes only outer spaces. For example, middleName null gives "Ivanov Ivan
            // " and then "Ivanov Ivan". A null firstName leaves a double space in the middle.
            var наименование = $"{поставщик.lastName} {поставщик.firstName} {поставщик.middleName}".Trim();
            return MergeПоставщикВКонтракте(наименование, поставщик);
        }
        #endregion

        #region Foreign person culture part
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеForeignStatePersonCulture(zfcs_contract2015SupplierTypeIndividualPersonForeignStateisCulture поставщик)
        {
            // Foreign order is first, middle, last, followed by the Latin forms in parentheses.
            // Because the parentheses are always written, the name is never empty, even when every
            // part is null.
            var наименование = $"{поставщик.firstName} {поставщик.middleName} {поставщик.lastName} ({поставщик.firstNameLat} {поставщик.middleNameLat} {поставщик.lastNameLat})".Trim();
            return MergeПоставщикВКонтракте(наименование, поставщик);
        }
        #endregion

        #region ForeignStatePerson
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеForeignStatePerson(zfcs_contract2015SupplierTypeIndividualPersonForeignState поставщик)
        {
            var наименование = $"{поставщик.firstName} {поставщик.middleName} {поставщик.lastName} ({поставщик.firstNameLat} {поставщик.middleNameLat} {поставщик.lastNameLat})".Trim();
            return MergeПоставщикВКонтракте(наименование, поставщик);
        }
        #endregion

        #region IndividualPersonRF
        private ПоставщикВКонтракте ReadПоставщикВКонтрактеRfPerson(zfcs_contract2015SupplierTypeIndividualPersonRF поставщик)
        {
            var наименование = $"{поставщик.lastName} {поставщик.firstName} {поставщик.middleName}".Trim();
            return MergeПоставщикВКонтракте(наименование, поставщик);
        }
        #endregion

        #region LegalEntityForeign

        private ПоставщикВКонтракте ReadПоставщикВКонтрактеLegalEntityForeign(zfcs_contract2015SupplierTypeLegalEntityForeignState поставщик)
        {
            // Takes the first non-null value in the order firmName, fullNameLat, fullName,
            // shortName. An empty string counts as present and stops the fallback.
            var наименование = поставщик.firmName ?? поставщик.fullNameLat ?? поставщик.fullName ?? поставщик.shortName;

            return MergeПоставщикВКонтракте(наименование, поставщик);
        }
        #endregion

        #region MergeПоставщик
        private ПоставщикВКонтракте MergeПоставщикВКонтракте(string наименование, zfcs_contract2015SupplierTypeIndividualPersonForeignStateisCulture поставщик)
        {
            // Handles foreign individuals flagged as culture suppliers. The name is sanitised once
            // in the constructor call, and the later fields are set step by step because every
            // source block is optional.
            var выход = new ПоставщикВКонтракте(наименование.ReplaceNon1251CharsWithQuestionMark())
            {
                ТипОрганизации = ТипОрганизацииПоставщика.ФизическоеЛицо,
            };

            // INN and registration date come only from the Russian tax registration block. КПП is
            // always null for an individual.
            if (поставщик.registerInRFTaxBodies != null)
            {
                выход.ИНН = поставщик.registerInRFTaxBodies.INN;
                выход.КПП = null;
                выход.ДатаПостановкиНаУчет = поставщик.registerInRFTaxBodies.registrationDate;
            }

            if (поставщик.placeOfStayInRF != null)
            {
                выход.АдресМестаНахождения = поставщик.placeOfStayInRF.address;
                // The postal address falls back to `postAddressInfo.mailingAdress` when
                // `postAddress` is null. The null-conditional covers a missing info block.
                выход.Юр_адрес = поставщик.placeOfStayInRF.postAddress
                              ?? поставщик.placeOfStayInRF.postAddressInfo?.mailingAdress;
                выход.КонтактнаяИнформация.Телефон = поставщик.placeOfStayInRF.contactPhone.ReplaceNon1251CharsWithQuestionMark();
                // Email is trimmed and then sanitised; the phone is sanitised but not trimmed.
                выход.КонтактнаяИнформация.ЭлектроннаяПочта = поставщик.placeOfStayInRF.contactEMail.SafeTrim().ReplaceNon1251CharsWithQuestionMark();
                выход.ОКТМО = поставщик.placeOfStayInRF.OKTMO.With(x => x.code);
            }

            if (поставщик.placeOfStayInRegCountry != null)
            {
                выход.АдресВСтранеРегистрации = поставщик.placeOfStayInRegCountry.address;
                выход.ТелефонВСтранеРегистрации = поставщик.placeOfStayInRegCountry.contactPhone.ReplaceNon1251CharsWithQuestionMark();
                выход.EmailВСтранеРегистрации = поставщик.placeOfStayInRegCountry.contactEMail.ReplaceNon1251CharsWithQuestionMark();
            }

            // In this culture overload the taxpayer code is sanitised. The plain foreign-person
            // overload assigns it unchanged.
            выход.КодНалогоплательщикаВСтранеРегистрации = поставщик.taxPayerCode.ReplaceNon1251CharsWithQuestionMark();
            // Starts as Другое and is replaced only when the registration-country block carries a
            // country element. `GetГосударствоByОКСМ` then maps its countryCode.
            выход.Страна = ГосударствоПоставщика.Другое;

            if (поставщик.placeOfStayInRegCountry != null)
            {
                if (поставщик.placeOfStayInRegCountry.country != null)
                    выход.Страна = Fz44XmlReader.GetГосударствоByОКСМ(поставщик.placeOfStayInRegCountry.country.countryCode);
            }

            // Copies the name already stored on the object, so the manager field matches whatever
            // the constructor kept as Наименование.
            выход.Руководитель = выход.Наименование;

            // Called only after every field, including Руководитель, has been set, so it sees the
            // complete supplier.
            CorrectName(выход);

            return выход;
        }

        private ПоставщикВКонтракте MergeПоставщикВКонтракте(string наименование, zfcs_contract2015SupplierTypeIndividualPersonRFisCulture поставщик)
        {
            // For Russian individuals the country is fixed to the Russian Federation, КПП is null,
            // and СубъектМалогоПредпринимательства is always true. The nested
            // `КонтактнаяИнформация = { ... }` sets properties on the instance the object already
            // holds rather than replacing it.
            var supplier = new ПоставщикВКонтракте(наименование.ReplaceNon1251CharsWithQuestionMark())
            {
                ТипОрганизации = ТипОрганизацииПоставщика.ФизическоеЛицо,
                ИНН = поставщик.INN,
                КПП = null,
                АдресМестаНахождения = поставщик.address,
                Юр_адрес = поставщик.postAddress ?? поставщик.postAddressInfo?.mailingAdress,
                Страна = ГосударствоПоставщика.РоссийскаяФедерация,
                СубъектМалогоПредпринимательства = true,
                КонтактнаяИнформация =
                {
                    Телефон = поставщик.contactPhone.ReplaceNon1251CharsWithQuestionMark(),
                    ЭлектроннаяПочта = поставщик.contactEMail.SafeTrim().ReplaceNon1251CharsWithQuestionMark()
                },
                ОКТМО = поставщик.OKTMO.With(x => x.code),
                ДатаПостановкиНаУчет = поставщик.registrationDate
            };
            // Set after the initializer, because the name is available from the object only once
            // it has been constructed.
            supplier.Руководитель = supplier.Наименование;

            // This follows the XML serializer's `*Specified` pattern. ИП is written only when the
            // source actually carried `isIP`; otherwise it keeps its default.
            if (поставщик.isIPSpecified)
            {
                supplier.ИП = поставщик.isIP;
            }

            CorrectName(supplier);
            return supplier;
        }

        /// <summary>
        /// Same steps as the foreign culture overload, except that the taxpayer code is not
        /// sanitised. A separate overload is needed because the schema types are distinct classes.
        /// </summary>
        private ПоставщикВКонтракте MergeПоставщикВКонтракте(string наименование, zfcs_contract2015SupplierTypeIndividualPersonForeignState поставщик)
        {
            var выход = new ПоставщикВКонтракте(наименование.ReplaceNon1251CharsWithQuestionMark())
            {
                ТипОрганизации = ТипОрганизацииПоставщика.ФизическоеЛицо,
            };


            if (поставщик.registerInRFTaxBodies != null)
            {
                выход.ИНН = поставщик.registerInRFTaxBodies.INN;
                выход.КПП = null;
                выход.ДатаПостановкиНаУчет = поставщик.registerInRFTaxBodies.registrationDate;
            }

            if (поставщик.placeOfStayInRF != null)
            {
                выход.АдресМестаНахождения = поставщик.placeOfStayInRF.address;
                выход.Юр_адрес = поставщик.placeOfStayInRF.postAddress
                                 ?? поставщик.placeOfStayInRF.postAddressInfo?.mailingAdress;
                выход.КонтактнаяИнформация.Телефон = поставщик.placeOfStayInRF.contactPhone.ReplaceNon1251CharsWithQuestionMark();
                выход.КонтактнаяИнформация.ЭлектроннаяПочта = поставщик.placeOfStayInRF.contactEMail.SafeTrim().ReplaceNon1251CharsWithQuestionMark();
                выход.ОКТМО = поставщик.placeOfStayInRF.OKTMO.With(x => x.code);
            }

            if (поставщик.placeOfStayInRegCountry != null)
            {
                выход.АдресВСтранеРегистрации = поставщик.placeOfStayInRegCountry.address;
                выход.ТелефонВСтранеРегистрации = поставщик.placeOfStayInRegCountry.contactPhone.ReplaceNon1251CharsWithQuestionMark();
                выход.EmailВСтранеРегистрации = поставщик.placeOfStayInRegCountry.contactEMail.ReplaceNon1251CharsWithQuestionMark();
            }

            // Assigned unchanged, without character replacement.
            выход.КодНалогоплательщикаВСтранеРегистрации = поставщик.taxPayerCode;
            выход.Страна = ГосударствоПоставщика.Другое;

            if (поставщик.placeOfStayInRegCountry != null)
            {
                if (поставщик.placeOfStayInRegCountry.country != null)
                    выход.Страна = Fz44XmlReader.GetГосударствоByОКСМ(поставщик.placeOfStayInRegCountry.country.countryCode);
            }

            выход.Руководитель = выход.Наименование;

            CorrectName(выход);
            return выход;
        }

        /// <summary>
        /// Same as the RF culture overload, field for field, but for the non-culture schema type.
        /// </summary>
        private ПоставщикВКонтракте MergeПоставщикВКонтракте(string наименование, zfcs_contract2015SupplierTypeIndividualPersonRF поставщик)
        {
            var supplier = new ПоставщикВКонтракте(наименование.ReplaceNon1251CharsWithQuestionMark())
            {
                ТипОрганизации = ТипОрганизацииПоставщика.ФизическоеЛицо,
                ИНН = поставщик.INN,
                КПП = null,
                АдресМестаНахождения = поставщик.address,
                Юр_адрес = поставщик.postAddress ?? поставщик.postAddressInfo?.mailingAdress,
                Страна = ГосударствоПоставщика.РоссийскаяФедерация,
                СубъектМалогоПредпринимательства = true,
                КонтактнаяИнформация =
                {
                    Телефон = поставщик.contactPhone.ReplaceNon1251CharsWithQuestionMark(),
                    ЭлектроннаяПочта = поставщик.contactEMail.SafeTrim().ReplaceNon1251CharsWithQuestionMark()
                },
                ОКТМО = поставщик.OKTMO.With(x => x.code),
                ДатаПостановкиНаУчет = поставщик.registrationDate
            };
            supplier.Руководитель = supplier.Наименование;

            if (поставщик.isIPSpecified)
            {
                supplier.ИП = поставщик.isIP;
            }

            CorrectName(supplier);
            return supplier;
        }


        /// <summary>
        /// For foreign legal entities the type is ЮридическоеЛицо, and КраткоеНаименование is
        /// sanitised separately from the chosen full name. Unlike the person overloads, this one
        /// never sets Руководитель.
        /// </summary>
        private ПоставщикВКонтракте MergeПоставщикВКонтракте(string наименование, zfcs_contract2015SupplierTypeLegalEntityForeignState поставщик)
        {
            var выход = new ПоставщикВКонтракте(наименование.ReplaceNon1251CharsWithQuestionMark())
            {
                ТипОрганизации = ТипОрганизацииПоставщика.ЮридическоеЛицо,
                КраткоеНаименование = поставщик.shortName.ReplaceNon1251CharsWithQuestionMark()
            };


            if (поставщик.registerInRFTaxBodies != null)
            {
                выход.ИНН = поставщик.registerInRFTaxBodies.INN;
                // Unlike individuals, КПП is taken from the Russian tax registration.
                выход.КПП = поставщик.registerInRFTaxBodies.KPP;
                выход.ДатаПостановкиНаУчет = поставщик.registerInRFTaxBodies.registrationDate;
            }

            if (поставщик.placeOfStayInRegCountry != null)
            {
                выход.АдресВСтранеРегистрации = поставщик.placeOfStayInRegCountry.address;
                // Here the registration-country phone and email are assigned unchanged, whereas
                // the person overloads sanitise them.
                выход.ТелефонВСтранеРегистрации = поставщик.placeOfStayInRegCountry.contactPhone;
                выход.EmailВСтранеРегистрации = поставщик.placeOfStayInRegCountry.contactEMail;
            }
            if (поставщик.placeOfStayInRF != null)
            {
                выход.АдресМестаНахождения = поставщик.placeOfStayInRF.address;
                выход.Юр_адрес = поставщик.placeOfStayInRF.postAddress
                                 ?? поставщик.placeOfStayInRF.postAdressInfo?.mailingAdress;
                выход.КонтактнаяИнформация.Телефон = поставщик.placeOfStayInRF.contactPhone.ReplaceNon1251CharsWithQuestionMark();
                выход.КонтактнаяИнформация.ЭлектроннаяПочта = поставщик.placeOfStayInRF.contactEMail.SafeTrim().ReplaceNon1251CharsWithQuestionMark();
                выход.ОКТМО = поставщик.placeOfStayInRF.OKTMO.With(x => x.code);
            }

            // Defaults to Другое and changes only when the registration-country block has a
            // country.
            выход.Страна = ГосударствоПоставщика.Другое;

            if (поставщик.placeOfStayInRegCountry != null)
            {
                if (поставщик.placeOfStayInRegCountry.country != null)
                    выход.Страна = Fz44XmlReader.GetГосударствоByОКСМ(поставщик.placeOfStayInRegCountry.country.countryCode);
            }

            // The taxpayer code is copied unchanged. `CorrectName` then runs on the finished
            // object, as in the other overloads.
            выход.КодНалогоплательщикаВСтранеРегистрации = поставщик.taxPayerCode;
            CorrectName(выход);
            return выход;
        }
        #endregion
        #endregion

    }
}
