/*
 * Turns supplier-participant records from 44-FZ protocol and notification XML into new Поставщик
 * directory objects. Protocol-specific wrappers and arrays are unwrapped to a single participant.
 * The participantType variants are first copied into the flat zfcs_participantType shape, and
 * CreateУчастник then fills a new Поставщик from that shape. Null input at a single-item step
 * yields null rather than a supplier. The base reader supplies CheckThatOne, CorrectName, the
 * legal-form lookup and the services passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Clr;
using Mirivex.Clr.Collections;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    /// <summary>
    /// Each path ends in CreateУчастник, which builds a new Поставщик; nothing here looks up an
    /// existing supplier.
    /// </summary>
    public class УчастникXmlReader: ПоставщикBaseXmlReader
    {
        public УчастникXmlReader(ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, OkeiService okeiService)
            : base(оргПравоваяФормаService, okeiService) { }

        /// <summary>
        /// The collection overloads run the base CheckThatOne on the whole input before taking the
        /// first element, so later elements are not read here.
        /// </summary>
        public Поставщик EnsureУчастник(IEnumerable<protocolEOK2020FinalPartTypeAppParticipantsInfoAppParticipantInfo> поставщики)
        {
            CheckThatOne(поставщики);
            return EnsureУчастник(поставщики.First());
        }

        public Поставщик EnsureУчастник(IEnumerable<protocolEOK2020SecondSectionsPartTypeAppParticipantsInfoAppParticipantInfo> поставщики)
        {
            CheckThatOne(поставщики);
            return EnsureУчастник(поставщики.First());
        }

        public Поставщик EnsureУчастник(IEnumerable<protocolEZK2020FinalPartTypeAppParticipantsInfoAppParticipantInfo> поставщики)
        {
            CheckThatOne(поставщики);
            return EnsureУчастник(поставщики.First());
        }

        public Поставщик EnsureУчастник(IEnumerable<protocolEF2020FinalPartTypeAppParticipantsInfoAppParticipantInfo> поставщики)
        {
            CheckThatOne(поставщики);
            return EnsureУчастник(поставщики.First());
        }

        /// <summary>
        /// The single-item overloads return null for a missing wrapper and otherwise pass the
        /// nested participantInfo on to the overload matching its type.
        /// </summary>
        public Поставщик EnsureУчастник(protocolEOK2020FinalPartTypeAppParticipantsInfoAppParticipantInfo поставщик)
        {
            if (поставщик == null)
            {
                return null;
            }
            return EnsureУчастник(поставщик.participantInfo);
        }

        public Поставщик EnsureУчастник(protocolEOK2020SecondSectionsPartTypeAppParticipantsInfoAppParticipantInfo поставщик)
        {
            if (поставщик == null)
            {
                return null;
            }
            return EnsureУчастник(поставщик.participantInfo);
        }

        public Поставщик EnsureУчастник(protocolEZK2020FinalPartTypeAppParticipantsInfoAppParticipantInfo поставщик)
        {
            if (поставщик == null)
            {
                return null;
            }
            return EnsureУчастник(поставщик.participantInfo);
        }

        public Поставщик EnsureУчастник(protocolEF2020FinalPartTypeAppParticipantsInfoAppParticipantInfo поставщик)
        {
            if (поставщик == null)
            {
                return null;
            }
            return EnsureУчастник(поставщик.participantInfo);
        }

        public Поставщик EnsureУчастник(IEnumerable<protocolEZT2020FinalPartTypeAppParticipantsInfoAppParticipantInfo> поставщики)
        {
            CheckThatOne(поставщики);
            return EnsureУчастник(поставщики.First());
        }

        public Поставщик EnsureУчастник(protocolEZT2020FinalPartTypeAppParticipantsInfoAppParticipantInfo поставщик)
        {
            if (поставщик == null)
            {
                return null;
            }
            return EnsureУчастник(поставщик.participantInfo);
        }

        /// <summary>
        /// Array form of the same pattern; element 0 is read directly after CheckThatOne.
        /// </summary>
        public Поставщик EnsureУчастник(zfcs_participantType[] поставщики)
        {
            CheckThatOne(поставщики);
            return EnsureУчастник(поставщики[0]);
        }

        public Поставщик EnsureУчастник(zfcs_participantType поставщик)
        {
            if (поставщик == null)
            {
                return null;
            }
            return CreateУчастник(поставщик);
        }

        private Поставщик CreateУчастник(zfcs_participantType participant)
        {
            string name = participant.organizationName;
            // Without an organisation name, the contact person's full name is used instead. For
            // example, last name A, first name B and no middle name give "A B ", which trims to "A
            // B", because interpolation turns null into empty text.
            if (string.IsNullOrWhiteSpace(name) && participant.contactInfo != null)
            {
                name = $"{participant.contactInfo.lastName} {participant.contactInfo.firstName} {participant.contactInfo.middleName}".Trim();
            }
            // Name, phone and e-mail strings go through ReplaceNon1251CharsWithQuestionMark before
            // they are stored.
            var поставщик = new Costs.Domain.Справочники.Поставщик(name.ReplaceNon1251CharsWithQuestionMark());
            поставщик.ИНН = participant.inn;
            поставщик.КПП = participant.kpp;
            поставщик.АдресМестаНахождения = participant.factualAddress;
            поставщик.Юр_адрес = participant.postAddress;
            поставщик.КонтактнаяИнформация.Телефон = participant.contactPhone.ReplaceNon1251CharsWithQuestionMark();
            // The country found from the OKSM code here is kept; the participant type gives the
            // country further down only when no code is present.
            if (!string.IsNullOrEmpty(participant.country?.countryCode))
            {
                поставщик.Страна = Fz44XmlReader.GetГосударствоByОКСМ(participant.country.countryCode);
            }
            // For adapted RF individuals and RF legal entities, contactInfo is always created, so
            // Руководитель is set even when every name part is null, and then it becomes an empty
            // string.
            if (participant.contactInfo != null)
            {
                поставщик.Руководитель = $"{participant.contactInfo.lastName} {participant.contactInfo.firstName} {participant.contactInfo.middleName}".Trim();
            }

            // statusSpecified is the XML serializer's flag that status was present in the
            // document; without it, status holds its default and is ignored. Each listed status
            // sets exactly one flag, and any other value sets none.
            if (participant.statusSpecified)
            {
                switch (participant.status)
                {
                    case zfcs_participantTypeStatus.Item0:
                        поставщик.СубъектМалогоПредпринимательства = true;
                        break;
                    case zfcs_participantTypeStatus.Item1:
                        поставщик.УчреждениеУИС = true;
                        break;
                    case zfcs_participantTypeStatus.Item2:
                        поставщик.ОрганизацияИнвалидов = true;
                        break;
                    case zfcs_participantTypeStatus.Item3:
                        поставщик.СОНО = true;
                        break;
                }
            }

            // The participant type gives the country only when no country code was set above.
            if (string.IsNullOrEmpty(participant.country?.countryCode))
            {
                поставщик.Страна = ParticipantTypeConverter.ToГосударство(participant.participantType);
            }
            // Organisation type always comes from the participant type, whichever source gave the
            // country.
            поставщик.ТипОрганизации = ParticipantTypeConverter.ToТипОрганизации(participant.participantType);
            if (participant.contactInfo != null)
            {
                поставщик.КонтактнаяИнформация.Имя = participant.contactInfo.firstName;
                поставщик.КонтактнаяИнформация.Фамилия = participant.contactInfo.lastName;
                поставщик.КонтактнаяИнформация.Отчество = participant.contactInfo.middleName;
            }
            поставщик.КонтактнаяИнформация.Телефон = participant.contactPhone.ReplaceNon1251CharsWithQuestionMark();
            // The e-mail is trimmed before the character replacement.
            поставщик.КонтактнаяИнформация.ЭлектроннаяПочта = participant.contactEMail.SafeTrim().ReplaceNon1251CharsWithQuestionMark();
            // The legal-form code is resolved through the lookup service held by the base reader.
            поставщик.ОргПравоваяФормаКод = GetКодОрганизационноПравовойФормы(participant.legalForm, _оргПравоваяФормаService);
            // Fields with no property of their own are joined into one CRLF-separated text; a null
            // value shows as nothing after its label.
            поставщик.КонтактнаяИнформация.Дополнительно = $"ОГРН: {participant.ogrn}\r\nФакс: {participant.contactFax}\r\nФирменное наименование: {participant.firmName}\r\nДоп. инфо: {participant.additionalInfo}";
            // CorrectName runs last, after every field above has been set.
            CorrectName(поставщик);
            return поставщик;
        }

        /// <summary>
        /// Adapts first; a null participant, or one without Item, becomes null, and the zfcs
        /// overload then returns null.
        /// </summary>
        public Поставщик EnsureУчастник(participantType поставщик)
        {
            var z = AdapterZFCSFromParticipant(поставщик);
            return EnsureУчастник(z);
        }

        /// <summary>
        /// Copies each of the four supported participantType variants into zfcs_participantType.
        /// Nested optional parts are read with ?., so a missing part leaves its field null instead
        /// of throwing.
        /// </summary>
        private zfcs_participantType AdapterZFCSFromParticipant(participantType поставщик)
        {
            if (поставщик?.Item == null)
            {
                return null;
            }
            switch (поставщик.Item)
            {
                // RF individuals carry no organisation name, so CreateУчастник falls back to the
                // person's name. isIP chooses between sole trader and natural person.
                case participantTypeIndividualPersonRFInfo participantPerson:
                    return new zfcs_participantType()
                    {
                        participantType = participantPerson.isIP ? zfcs_participantTypeEnum.ИндивидуальныйПредприниматель : zfcs_participantTypeEnum.ФизическоеЛицо,
                        inn = participantPerson.INN,
                        postAddress = participantPerson.postAddress,
                        factualAddress = participantPerson.factAddress,
                        contactEMail = participantPerson.contactEMail,
                        contactPhone = participantPerson.contactPhone,
                        contactInfo = new zfcs_contactPersonType()
                        {
                            firstName = participantPerson.nameInfo?.firstName,
                            lastName = participantPerson.nameInfo?.lastName,
                            middleName = participantPerson.nameInfo?.middleName
                        }
                    };
                // The full name is preferred; the short name is used only when the full name is
                // null.
                case participantTypeLegalEntityRFInfo participantRu:
                    return new zfcs_participantType()
                    {
                        participantType = zfcs_participantTypeEnum.ЮрЛицоРФ,
                        inn = participantRu.INN,
                        kpp = participantRu.KPP,
                        organizationName = participantRu.fullName ?? participantRu.shortName,
                        firmName = participantRu.firmName,
                        factualAddress = participantRu.contactInfo?.orgFactAddress,
                        postAddress = participantRu.contactInfo?.orgPostAddress,
                        ogrn = participantRu.ogrn,
                        legalForm = new zfcs_okopfRef()
                        {
                            code = participantRu.legalForm?.code,
                            singularName = participantRu.legalForm?.singularName,
                        },
                        contactEMail = participantRu.contactInfo?.contactEMail,
                        contactPhone = participantRu.contactInfo?.contactPhone,
                        contactInfo = new zfcs_contactPersonType()
                        {
                            firstName = participantRu.contactInfo?.contactPersonInfo?.firstName,
                            lastName = participantRu.contactInfo?.contactPersonInfo?.lastName,
                            middleName = participantRu.contactInfo?.contactPersonInfo?.middleName
                        }
                    };
                // Foreign individuals get a country from their registration country. A non-empty
                // code there makes CreateУчастник look the country up by OKSM code instead of
                // deriving it from the participant type.
                case participantTypeIndividualPersonForeignStateInfo participantPersonForeign:
                    return new zfcs_participantType()
                    {
                        participantType = zfcs_participantTypeEnum.ФизическоеЛицоИностранноеГосударство,
                        inn = participantPersonForeign.registerInRFTaxBodiesInfo?.INN,
                        country = new zfcs_countryRef()
                        {
                            countryCode = participantPersonForeign.placeOfStayInRegCountryInfo?.country?.countryCode,
                            countryFullName = participantPersonForeign.placeOfStayInRegCountryInfo?.country?.countryFullName
                        },
                        factualAddress = participantPersonForeign.placeOfStayInRFInfo?.factAddress,
                        postAddress = participantPersonForeign.placeOfStayInRFInfo?.postAddress,
                        contactInfo = new zfcs_contactPersonType()
                        {
                            firstName = participantPersonForeign.nameInfo?.firstName,
                            lastName = participantPersonForeign.nameInfo?.lastName,
                            middleName = participantPersonForeign.nameInfo?.middleName
                        },
                        contactEMail = participantPersonForeign.placeOfStayInRFInfo?.contactEMail,
                        contactPhone = participantPersonForeign.placeOfStayInRFInfo?.contactPhone,
                    };
                // Foreign legal entities get no contactInfo, so Руководитель and the contact name
                // fields stay unset for them.
                case participantTypeLegalEntityForeignStateInfo participantForeign:
                    return new zfcs_participantType()
                    {
                        participantType = zfcs_participantTypeEnum.ЮрЛицоИностранноеГосударство,
                        inn = participantForeign.registerInRFTaxBodiesInfo?.INN,
                        kpp = participantForeign.registerInRFTaxBodiesInfo?.KPP,
                        ogrn = participantForeign.ogrn,
                        legalForm = new zfcs_okopfRef()
                        {
                            code = participantForeign.legalForm?.code,
                            singularName = participantForeign.legalForm?.singularName
                        },
                        organizationName = participantForeign.fullName ?? participantForeign.shortName,
                        firmName = participantForeign.firmName,
                        country = new zfcs_countryRef()
                        {
                            countryCode = participantForeign.placeOfStayInRegCountryInfo?.country?.countryCode,
                            countryFullName = participantForeign.placeOfStayInRegCountryInfo?.country?.countryFullName
                        },
                        factualAddress = participantForeign.placeOfStayInRFInfo?.orgFactAddress,
                        postAddress = participantForeign.placeOfStayInRFInfo?.orgPostAddress,
                        contactEMail = participantForeign.placeOfStayInRFInfo?.contactEMail,
                        contactPhone = participantForeign.placeOfStayInRFInfo?.contactPhone,
                    };
            }
            // Reached for any other Item type; Item is known to be non-null here, so the message
            // names that type.
            throw new ArgumentException($"Тип поставщика \"{поставщик.Item?.GetType()}\" не поддерживается.");
        }
    }
}
