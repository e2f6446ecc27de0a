/*
 * Maps supplier data from the procurement scheme into a flat import record with nested address
 * records. FillSupplierInfo reads only the first entry of the supplier array and, through its ref
 * parameter, creates the target record if it is null. It passes both addresses to FillAddress.
 * Values guarded by a matching Specified flag are copied only when that flag is set, so otherwise
 * the record keeps what it already held.
 */
using System;
using Costs.Eis.Scheme.SchemeInterfaces223;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Common
{
    public class SupplierImportData
    {
        public string ИНН;
        public string КПП;
        public string Наименование;
        public string КраткоеНаименование;
        public string ОКПО;
        public string ОКОПФCode;
        public string ОКОПФName;
        public ТипОрганизации? Тип;
        public bool? СМП;
        public bool? НеРезидентРф;
        public bool? ИП;
        public SupplierAddress АдресПостояннойРегистрации;
        public SupplierAddress АдресПребыванияНаТерриторииРф;
        public DateTime? ДатаПостановкиНаУчетВНалоговомОргане;

        /// <summary>
        /// A record counts as empty only when both the INN and the full name are null, empty or
        /// whitespace; KPP and the other fields are not checked.
        /// </summary>
        internal bool IsEmpty() { return String.IsNullOrWhiteSpace(ИНН) && String.IsNullOrWhiteSpace(Наименование); }
    }

    public class SupplierAddress
    {
        public string КодСтраны;
        public string ЭлектроннаяПочта;
        public string Телефон;
        public string ПочтовыйИндекс;
        public string ОКТМО;
        public string street;
        public string office;
        public string building;
        public string house;
        public string settlement;
        public string city;
        public string regionCode;
        public string regionName;
    }

    public static class SupplierFiller
    {
        /// <summary>
        /// With a null or empty array the method returns before touching d, so a null d stays null.
        /// </summary>
        public static void FillSupplierInfo( ref SupplierImportData d, IsupplierMainType[] supplierInfos )
        {
            if (supplierInfos == null || supplierInfos.Length == 0)
                return;

            if ( d == null )
                d = new SupplierImportData();

            // Any further entries in the array are ignored.
            var si = supplierInfos[0];
            d.ИНН = si.inn;
            d.КПП = si.kpp;
            d.Наименование = si.name;
            d.КраткоеНаименование = si.shortName;
            d.ОКОПФCode = si.okopf;
            d.ОКПО = si.okpo;

            // The registration address is always replaced and filled, so si.address must not be
            // null. The stay address is set only when addressRf exists.
            d.АдресПостояннойРегистрации = new SupplierAddress();
            FillAddress(d.АдресПостояннойРегистрации, si.address);

            if ( si.addressRf != null )
            {
                d.АдресПребыванияНаТерриторииРф = new SupplierAddress();
                FillAddress(d.АдресПребыванияНаТерриторииРф, si.addressRf);
            }

            d.СМП = si.provider;
            // Any type other than L (legal entity), including an unset one, maps to the individual
            // entrepreneur or person kind.
            d.Тип = si.type == supplierTypeEnum.L // В каталоге лица {"1", "Юридическое лицо"}, {"2", "Индивидуальный предприниматель"}
                        ? ТипОрганизации.ЮридическоеЛицо
                        : ТипОрганизации.ФизическоеЛицо;

            d.НеРезидентРф = si.nonResident;
            // ИП keeps its previous value when individualSpecified is false, whereas НеРезидентРф
            // is copied unconditionally.
            if ( si.individualSpecified )
                d.ИП = si.individual;

            if ( si.registrationDateSpecified )
                d.ДатаПостановкиНаУчетВНалоговомОргане = si.registrationDate;
            d.ОКОПФName = si.okopfName;
        }

        /// <summary>
        /// Copies each address field verbatim into an existing SupplierAddress; neither argument
        /// may be null.
        /// </summary>
        public static void FillAddress( SupplierAddress d, IsupplierAddressType address )
        {
            d.building = address.building;
            d.city = address.city;
            d.house = address.house;
            d.office = address.office;
            d.regionCode = address.regionCode;
            d.regionName = address.regionName;
            d.settlement = address.settlement;
            d.street = address.street;
            d.ОКТМО = address.oktmo;
            d.ПочтовыйИндекс = address.postCode;
            d.Телефон = address.phone;
            d.ЭлектроннаяПочта = address.email;
            // With no country given, КодСтраны keeps whatever value it already had.
            if ( address.country != null )
                d.КодСтраны = address.country.digitalCode;
        }
    }
}
