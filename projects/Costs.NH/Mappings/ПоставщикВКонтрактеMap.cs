/*
 * Maps the supplier-in-contract entity with Fluent NHibernate, declaring every column in the
 * constructor. Contact details and region are value objects flattened into the supplier row, so
 * they have no identity or table of their own. Most registration and classification fields are
 * nullable. Страна, ТипОрганизации and the status fields from ИП through СОНО are mapped without
 * Nullable().
 */
using Costs.Domain.Контракты;
using Mirivex.NHibernate;
using FluentNHibernate.Mapping;

namespace Costs.NH.Mappings
{
    public class ПоставщикВКонтрактеMap : VersionedClassMap<ПоставщикВКонтракте>
    {
        public ПоставщикВКонтрактеMap()
        {
            // Наименование is capped at 750 characters, while КраткоеНаименование allows 1000 and
            // may be null.
            Map(x => x.Наименование).Length(750);
            Map(x => x.КраткоеНаименование).Length(1000).Nullable();
            // Each contact property gets an explicit contact* column name, so renaming a property
            // in the value object leaves the schema unchanged.
            Component(z => z.КонтактнаяИнформация, z =>
            {
                z.Map(x => x.Имя).Column("contactName").Nullable();
                z.Map(x => x.Фамилия).Column("contactLastName").Nullable();
                z.Map(x => x.Отчество).Column("contactMiddleName").Nullable();
                z.Map(x => x.ЭлектроннаяПочта).Column("contactEmail").Nullable();
                z.Map(x => x.Телефон).Column("contactPhone").Nullable();
                z.Map(x => x.Дополнительно).Column("contactAdditionalInfo").Nullable();
            });
            Map(x => x.Руководитель).Nullable();

            Map(x => x.Юр_адрес).Nullable().Column("YuridicheskiyAdres");
            Map(x => x.АдресМестаНахождения).Nullable().Column("FakticheskiyAdres");
            Map(x => x.ПочтовыйИндекс).Nullable();
            Map(x => x.ОГРН).Nullable().Length(15);
            Map(x => x.ИНН).Nullable();
            Map(x => x.Страна);
            // The region columns take their prefix from TranslitedColumnPrefix applied to Регион
            // instead of a literal string.
            Component(z => z.Регион, z =>
            {
                z.Map(x => x.КодРегиона).Nullable();
                z.Map(x => x.Название).Nullable();
            }).TranslitedColumnPrefix("Регион");
            Map(x => x.КодСтраны).Nullable();
            Map(x => x.КодНалогоплательщикаВСтранеРегистрации).Nullable(); 
            Map(x => x.АдресВСтранеРегистрации).Nullable();
            Map(x => x.EmailВСтранеРегистрации).Nullable();
            Map(x => x.ТелефонВСтранеРегистрации).Nullable();
            Map(x => x.ТипОрганизации);
            Map(x => x.ИП);
            Map(x => x.Самозанятый).Column("SelfEmployed");
            Map(x => x.УчреждениеУИС);
            Map(x => x.ОрганизацияИнвалидов);
            Map(x => x.СубъектМалогоПредпринимательства);
            Map(x => x.СубъектСреднегоПредпринимательства);
            Map(x => x.СОНО);
            Map(x => x.Микропредприятие).Nullable();

            Map(z => z.ОргПравоваяФормаКод).Nullable();
            Map(x => x.КПП).Nullable();
            Map(x => x.КппКрупнейшегоНалогоплательщика).Column("LargestTaxpayerKPP").Nullable().Length(9);
            Map(z => z.ДатаПостановкиНаУчет).Nullable();
            Map(z => z.ОКТМО).Nullable();
            Map(x => x.ОКПО).Nullable();
            Map(x => x.ОКФС).Nullable();

            // Филиал is the only property here explicitly marked Not.Nullable. It is stored in
            // isSubdivision, so every insert must supply a value.
            Map(x => x.Филиал).Not.Nullable().Column("isSubdivision");
        }
    }
}
