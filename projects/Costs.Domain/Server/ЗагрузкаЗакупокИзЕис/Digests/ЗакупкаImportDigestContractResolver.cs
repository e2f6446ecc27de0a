/*
 * Builds a contract resolver that drops chosen properties of purchase-related domain types when
 * they are serialized. All of the setup happens in the constructor. It calls the inherited
 * IgnoreProperty for each unwanted property: first by bare name for Id and Version, then type by
 * type for cache, timestamp, source-tracking and derived fields of purchases, contracts, planning,
 * conduct and execution objects. Finally it switches on ReplaceNullStringWithEmpty.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Server.ЗагрузкаЗакупокИзЕис.Digests.CustomJsonSerialization;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис.Digests
{
    internal class ЗакупкаImportDigestContractResolver : ConfigurablePropertiesJsonResolver
    {
        public ЗакупкаImportDigestContractResolver()
        {
            // These two calls pass no type, unlike every call below, so they are not tied to one
            // entity class.
            IgnoreProperty( "Id" );
            IgnoreProperty( "Version" );
            
            // From here on, each exclusion is paired with the type it belongs to.
            IgnoreProperty( typeof( СпецификацияКонтракта ), "GUID" );

            IgnoreProperty( typeof( Закупка ), "КэшированныеУведомления" );
            IgnoreProperty( typeof( Закупка ), "EntityCreationUtc" );

            IgnoreProperty( typeof( Закупка ), "Cache_СтранаПроизводителя" );
            IgnoreProperty( typeof( Закупка ), "Cache_ПланОплатыЗакупкиJson" );
            IgnoreProperty( typeof( Закупка ), "Cache_ПланОплатыКонтрактаJson" );
            IgnoreProperty( typeof( Закупка ), "Cache_ОплатыПоДатеОплатыJson" );
            IgnoreProperty( typeof( Закупка ), "Cache_Антидемпинг" );
            IgnoreProperty( typeof( Закупка ), "EntityModificationUtc" );
            IgnoreProperty( typeof( Закупка ), "ModificationSource" );
            IgnoreProperty( typeof( Закупка ), "Cache_СпецификацииCsv" );
            IgnoreProperty( typeof( Закупка ), "Cache_КбкCsv" );
            IgnoreProperty( typeof( Закупка ), "Cache_ВидыРасходовCsv" );
            IgnoreProperty( typeof( Закупка ), "Cache_ПодразделенияCsv" );
            IgnoreProperty( typeof( Закупка ), "Cache_СтатьяCsv" );
            IgnoreProperty( typeof( Закупка ), "Cache_КатегорияРасходовCsv" );
            IgnoreProperty( typeof( Закупка ), "Cache_ИсточникиФинансированияCsv" );
            IgnoreProperty( typeof( Закупка ), "Cache_ДатаПубликацииГод" );
            IgnoreProperty( typeof( Закупка ), "Cache_ИсполнениеЗавершено" );
            IgnoreProperty( typeof( Закупка ), "Cache_ПрямойДоговорИлиМалыйОбъемПо223ФЗ" );
            IgnoreProperty( typeof( Закупка ), "Cache_ГодыАктивности" );

            IgnoreProperty( typeof( ИнформацияОбИсполнении ), "ВремяСозданияTransientObject" );

            IgnoreProperty( typeof( ИнформацияОбИнтеграцииСООС ), "ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc" );

            // For ОбъемПоставленногоТовара both the specification guid and the name are excluded.
            IgnoreProperty( typeof( ОбъемПоставленногоТовара ), "GuidСпецификации" );
            IgnoreProperty( typeof( ОбъемПоставленногоТовара ), "Наименование" );

            IgnoreProperty( typeof( Контракт ), "КонтрактCache" );

            // Both the planning cache and the three Xml price fields of ПланированиеЗакупки are
            // excluded.
            IgnoreProperty( typeof( ПланированиеЗакупки ), "ПланированиеCache" );
            IgnoreProperty( typeof( ПланированиеЗакупки ), "XmlCustomerMaxPrice" );
            IgnoreProperty( typeof( ПланированиеЗакупки ), "XmlMaxPrice" );           
            IgnoreProperty( typeof( ПланированиеЗакупки ), "XmlNotDrugTotalSum" );

            IgnoreProperty( typeof( ПроведениеЗакупки ), "Cache_ЗаявкиCount" );
            IgnoreProperty( typeof( ПроведениеЗакупки ), "Cache_НедопущенныеЗаявкиCount" );
            IgnoreProperty( typeof( ПроведениеЗакупки ), "Cache_НеявившиесяЗаявкиCount" );
            IgnoreProperty( typeof( ПроведениеЗакупки ), "Cache_ОтозванныеЗаявкиCount" );           

            // Null string values are to be written as empty strings instead of null.
            ReplaceNullStringWithEmpty = true;
        }
    }
}
