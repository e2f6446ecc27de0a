/*
 * Maps Поставщик onto one versioned table: contact details and region are components flattened
 * into columns of the same row, most scalar fields are nullable, some with fixed lengths, and ИНН
 * and КПП share a named index.
 */
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Справочники;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	using Costs.Domain;
	using Costs.Domain.Справочники;
	using FluentNHibernate.Mapping;
	using Mirivex.NHibernate;

	public class ПоставщикMap : VersionedClassMap<Поставщик>
	{
		/// <summary>
		/// Index name shared by ИНН and КПП: both Index calls pass it, so schema generation builds
		/// one composite index over the two columns instead of two separate ones.
		/// </summary>
		const string CONSTRAINT_ИНН_КПП = "IX_POSTAVCHIK_INN_KPP";
		
		public ПоставщикMap()
		{
			Map(x => x.Наименование).Length(750);
			Map(x => x.КраткоеНаименование).Length(1000).Nullable();

			// Each contact field gets an explicit column name, so the stored names stay fixed even
			// if the component's property names change.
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
			// Both addresses are stored under explicit column names instead of names derived from
			// the properties, so renaming these properties leaves the schema unchanged.
			Map(x => x.Юр_адрес).Nullable().Column("YuridicheskiyAdres");
			Map(x => x.АдресМестаНахождения).Nullable().Column("FakticheskiyAdres");
			Map(x => x.ПочтовыйИндекс).Nullable();
			Map(x => x.ОГРН).Nullable().Length(15);
			Map(x => x.ИНН).Nullable().Index(CONSTRAINT_ИНН_КПП);
			Map(x => x.Страна);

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
			// КПП joins ИНН in the same named index; the constant must stay identical in both
			// calls for the composite index to hold.
			Map(x => x.КПП).Nullable().Index(CONSTRAINT_ИНН_КПП);
			Map(x => x.КппКрупнейшегоНалогоплательщика).Column("LargestTaxpayerKPP").Nullable().Length(9);
			Map(z => z.ДатаПостановкиНаУчет).Nullable();
			Map(z => z.ОКТМО).Nullable();
			Map(x => x.ОКПО).Nullable();
			Map(x => x.ОКФС).Nullable();
		}
	}
}
