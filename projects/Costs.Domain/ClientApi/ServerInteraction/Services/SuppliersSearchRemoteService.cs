/*
 * Looks up suppliers on the server and maps the results to the domain supplier type. Find posts
 * the search arguments and passes the returned DTO to the static converter. FindKpp sends a GET
 * with an INN and returns KPP strings. The converter fills Поставщик from the DTO, sets fixed
 * defaults, derives the organization type from the INN, then fills empty codes.
 * ОбъединитьПоставщики separately copies the fields that the converter does not fill from the DTO.
 */
using System;
using System.Net.Http;
using Costs.ClientApi.Interfaces;
using ПоставщикDto = Costs.ClientApi.Interfaces.ПоставщикDto;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.NetUtils;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;

using Costs.Domain.ReadonlyСправочники;
using System.Collections.Generic;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class SuppliersSearchRemoteService: ISuppliersSearchRemoteService
    {
        private readonly HttpClient _client;
        private const string ControllerPath = "api/supplierssearch";

        public SuppliersSearchRemoteService(HttpClient client)
        {
            _client = client;
        }

        public Поставщик Find(SuppliersSearchArgs args)
        {
            var path = string.Format("{0}/Find", ControllerPath);
            // The search arguments are sent as the body of a POST.
            var response = _client.Post(path, args);

            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            var постащикDto = response.GetContent<ПоставщикDto>();
            // If the server returns no DTO, the converter returns null.
            return ПоставщикDto2ПоставщикConverter.ToПоставщик(постащикDto);
        }

        public IList<string> FindKpp(string inn)
        {
            // The INN is inserted into the query string exactly as given.
            var path = $"{ControllerPath}/FindKpp?inn={inn}";
            var response = _client.GetResponse(path);

            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<List<string>>();
        }
    }

    public static class ПоставщикDto2ПоставщикConverter
    {
        public static Поставщик ToПоставщик(ПоставщикDto поставщикDto)
        {
            if (поставщикDto == null) return null;

            var email = поставщикDto.ContactInfo_EMail;
            // A null email stays null; any other value is trimmed and its non-1251 characters are
            // replaced with '?'.
            if (email != null)
            {
                email = email.Trim().ReplaceNon1251CharsWithQuestionMark();
            }

            // FullName is passed through the same character replacement. Both address fields
            // receive the same DTO address, a null Ip becomes false, the country is fixed to the
            // Russian Federation, and all status flags start as false.
            var поставщик = new Поставщик(поставщикDto.FullName.ReplaceNon1251CharsWithQuestionMark())
            {
                КраткоеНаименование = поставщикDto.ShortName,
                ИНН = поставщикDto.Inn,
                КПП = поставщикDto.Kpp,
                ДатаПостановкиНаУчет = поставщикDto.RegistrationDate,
                ИП = поставщикDto.Ip ?? false,
                ОКПО = поставщикDto.Okpo,
                ОКТМО = поставщикDto.Oktmo_Code,
                АдресМестаНахождения = поставщикDto.Address,
                Юр_адрес = поставщикDto.Address,
                КонтактнаяИнформация = new КонтактнаяИнформация
                {
                    Телефон = поставщикDto.ContactInfo_Phone,
                    ЭлектроннаяПочта = email,
                    Фамилия = поставщикDto.ContactInfo_LastName,
                    Имя = поставщикDto.ContactInfo_FirstName,
                    Отчество = поставщикDto.ContactInfo_MiddleName,
                    Дополнительно = null,
                    Факс = null,
                },
                ОргПравоваяФормаКод = поставщикDto.LegalForm_Code,

                КппКрупнейшегоНалогоплательщика = null,
                Страна = ГосударствоПоставщика.РоссийскаяФедерация,
                EmailВСтранеРегистрации = null,
                АдресВСтранеРегистрации = null,
                ТелефонВСтранеРегистрации = null,
                КодНалогоплательщикаВСтранеРегистрации = null,
                КодСтраны = null,
                ОКФС = null,
                ПочтовыйИндекс = null,
                Регион = null,
                Руководитель = null,
                ОГРН = поставщикDto.Ogrn,
                ОрганизацияИнвалидов = false,
                СОНО = false,
                СубъектМалогоПредпринимательства = false,
                СубъектСреднегоПредпринимательства = false,
                УчреждениеУИС = false,
            };

            // Only a LegalEntityRF result maps to ЮридическоеЛицо; every other guessed type
            // becomes ФизическоеЛицо.
            var supplierType = SuppliersSearchArgs.GuessSupplierType(поставщикDto.Inn);
            поставщик.ТипОрганизации = supplierType == SupplierType.LegalEntityRF
                ? ТипОрганизацииПоставщика.ЮридическоеЛицо
                : ТипОрганизацииПоставщика.ФизическоеЛицо;

            // This must run after ТипОрганизации is set, because the guesses apply only to legal
            // entities.
            GuessEmptyProperties(поставщик);

            return поставщик;
        }

        /// <summary>
        /// Fills only empty codes, and only for a ЮридическоеЛицо. For example, an empty
        /// ОргПравоваяФормаКод with ИП true becomes "50102", otherwise "50000", and an empty ОКФС
        /// becomes "16".
        /// </summary>
        public static void GuessEmptyProperties(Поставщик поставщик)
        {
            if (поставщик.ОргПравоваяФормаКод.IsNullOrEmpty() &&
                поставщик.ТипОрганизации == ТипОрганизацииПоставщика.ЮридическоеЛицо)
            {
                поставщик.ОргПравоваяФормаКод = поставщик.ИП ? "50102" : "50000";
            }
            if (поставщик.ОКФС.IsNullOrEmpty() &&
                поставщик.ТипОрганизации == ТипОрганизацииПоставщика.ЮридическоеЛицо)
            {
                поставщик.ОКФС = "16";
            }
        }

        /// <summary>
        /// Copies supplementary fields from src into dst, overwriting them even when src holds
        /// null. ОКФС is the exception and is copied only when dst's value is empty. Identity
        /// fields such as ИНН, КПП and the names are left untouched. Both КонтактнаяИнформация
        /// objects must be non-null.
        /// </summary>
        public static void ОбъединитьПоставщики(ПоставщикBase dst, ПоставщикBase src)
        {
            dst.КраткоеНаименование = src.КраткоеНаименование;
            dst.КонтактнаяИнформация.Дополнительно = src.КонтактнаяИнформация.Дополнительно;
            dst.КонтактнаяИнформация.Факс = src.КонтактнаяИнформация.Факс;
            if (dst.ОКФС.IsNullOrEmpty())
            {
                dst.ОКФС = src.ОКФС;
            }

            dst.ПочтовыйИндекс = src.ПочтовыйИндекс;
            dst.Регион = src.Регион;
            dst.Руководитель = src.Руководитель;
            dst.ОрганизацияИнвалидов = src.ОрганизацияИнвалидов;
            dst.СОНО = src.СОНО;
            dst.СубъектМалогоПредпринимательства = src.СубъектМалогоПредпринимательства;
            dst.СубъектСреднегоПредпринимательства = src.СубъектСреднегоПредпринимательства;
            dst.УчреждениеУИС = src.УчреждениеУИС;
        }
    }
}
