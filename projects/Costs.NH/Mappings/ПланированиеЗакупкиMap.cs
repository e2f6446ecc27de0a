/*
 * Maps the ПланированиеЗакупки entity to its table for FluentNHibernate, through a single
 * constructor that FluentNHibernate runs when it builds its configuration. Plain properties become
 * columns. Value objects are stored as components in the same row: the security blocks, the
 * preferences and requirements, the tender documentation and the electronic platform. Related
 * entities are linked through many-to-one references and one-to-many bags that cascade to their
 * children. Column names, lengths, SQL types, index names and foreign-key names written here
 * become the generated schema, and stored data is read back through them. Renaming any of them
 * therefore needs a matching database change.
 */
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Закупки.КритерииОценки;
using Costs.Domain.НпаПоСтатье14;
using Costs.Domain.ПланыОплат;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	/// <summary>
	/// Derives from VersionedClassMap, a base class from Mirivex.NHibernate. Every mapping call
	/// below is added on top of whatever that base contributes.
	/// </summary>
	public class ПланированиеЗакупкиMap : VersionedClassMap<ПланированиеЗакупки>
	{
		public ПланированиеЗакупкиMap()
		{
			Map(x => x.NewВозможностьОдностороннегоОтказа).Nullable();
			// The index name is given explicitly, so schema generation creates an index with
			// exactly this name on the publication date column.
			Map(x => x.ДатаПубликации).Index("PlanirovanieZakupki_DataPublikacii").Nullable();
			Map(x => x.ЗакупкаИнновационнойИВысокотехнологическойПродукции);
			Map(x => x.РазмещаетсяВЕдинойИнформационнойСистеме);
			Map(x => x.НомерЗакупки).Nullable();
			Map(x => x.Название).Nullable();
			Map(x => x.СовместныеТорги);
			// Length(2000) sets the column size in the generated schema. Longer values can be
			// rejected by the database when written.
			Map(x => x.ОКВЭД).Nullable().Length(2000);
			Map(x => x.Примечание).Nullable();
			// The column name differs from the property name. Existing rows are stored under
			// "SrokIspolneniyaDogovora", so renaming either side breaks reading those rows.
			Map(x => x.СрокИсполненияКонтракта).Nullable().Column("SrokIspolneniyaDogovora");

			Map(x => x.СрокиПоставки).Nullable();
			Map(x => x.СрокиПоставкиВДнях).Nullable();
			Map(x => x.ОбщественноеОбсуждениеОбязательно);
			Map(x => x.НомерБюджетногоОбязательства).Nullable();
			Map(x => x.ДатаБюджетногоОбязательства).Nullable();
			Map(x => x.ГосОборонЗаказ);
			Map(x => x.ЛпВрачебнаяКомиссия);
			Map(x => x.ДляНормальногоЖизнеобеспечения);
			// The mapping part, with column "NazProject" and marked Not.Nullable, is passed to
			// NHibernatMappingExtensions.Default together with false. The other Default calls in
			// this map pass 0 instead.
			NHibernatMappingExtensions.Default(Map(x => x.ВНацПроект, "NazProject").Not.Nullable(), false);

			Map(x => x.ВозможностьИзменитьКоличество);
			Map(x => x.ВозможностьОдностороннегоОтказа);
			Map(x => x.КодПоступленияДляГарантииИсполнения).Nullable();
			Map(x => x.АбсолютныеСрокиСДатыНачалаИсполненияКонтракта);
			Map(x => x.ОтносительныеСрокиВДняхСДатыЗаключения);
			Map(x => x.ДатаНачалаИсполненияКонтракта).Nullable();
			Map(x => x.СрокИсполненияКонтрактаИзЭтапаИсполнения).Nullable();
			Map(x => x.ДнейСДатыЗаключенияКонтракта).Nullable();
			Map(x => x.ТипДнейСДатыЗаключенияКонтракта).Nullable();
			Map(x => x.ДнейСДатыНачалаИсполненияКонтракта).Nullable();
			Map(x => x.ТипДнейСДатыНачалаИсполненияКонтракта).Nullable();
			Map(x => x.НеРанееДатыЗаключенияКонтракта);
			Map(x => x.АбсолютныеСрокиСДатыЗаключенияКонтракта);

			// Requirements are flattened into this table as a component. Each of its four
			// properties goes through the same Default helper with 0.
			Component(x => x.Требования223, y =>
			{
				NHibernatMappingExtensions.Default(y.Map(x => x.НеВключениеВПланЗакупки), 0);
				NHibernatMappingExtensions.Default(y.Map(x => x.ОтсутствиеВРеестреНедобросовестных), 0);
				NHibernatMappingExtensions.Default(y.Map(x => x.ПривлекающимСМП), 0);
				NHibernatMappingExtensions.Default(y.Map(x => x.ТолькоСмпИСсп), 0);
			});
			// The largest component, kept in this entity's row. It mixes flag columns with sibling
			// Percent and Comment columns, most of which are nullable. The Comment columns are
			// sized by Length, up to 4000 for ЕдиныеТребованияComment.
			Component(x => x.ПреференцииИТребования, y =>
			{
				y.Map(x => x.ПриоритетТоварамРоссийскогоПроисхождения).Nullable();
				y.Map(x => x.ПриоритетОрганизациямИнвалидов).Nullable();
				y.Map(x => x.ПриоритетОрганизациямИнвалидовPercent).Nullable();
				y.Map(x => x.ПреференцияСМПиСОНО).Nullable();
				y.Map(x => x.ПреференцияСМПиСОНОPercent).Nullable();
				y.Map(x => x.ПриоритетУчреждениямУголовнойСистемы).Nullable();
				y.Map(x => x.ПриоритетУчреждениямУголовнойСистемыPercent).Nullable();
				y.Map(x => x.ПриоритетПривлекающимСМП).Nullable();
				// Precision 6 with scale 3 allows three integer and three fractional digits. For
				// example, 100.000 fits, but 1000.5 exceeds the column.
				y.Map(x => x.ПриоритетПривлекающимСМПPercent).Precision(6).Scale(3).Nullable();
				y.Map(x => x.ПриоритетПривлекающимСМПComment).Length(2000).Nullable();
				y.Map(x => x.ПреференцииТРУизТС).Nullable();
				y.Map(x => x.ПреференцииТРУизТСPercent).Nullable();
				y.Map(x => x.ЕдиныеТребованияКУчастникам).Nullable();
				y.Map(x => x.ЕдиныеТребованияComment).Length(4000).Nullable();
				y.Map(x => x.ТребованиеОНаличиеФинРесурсов).Nullable();
				y.Map(x => x.ТребованиеОНаличиеФинРесурсовComment).Length(2000).Nullable();
				y.Map(x => x.ТребованиеОНаличииОборудования).Nullable();
				y.Map(x => x.ТребованиеОНаличииОборудованияComment).Length(2000).Nullable();
				y.Map(x => x.ТребованиеОНаличииОпыта).Nullable();
				y.Map(x => x.ТребованиеОНаличииОпытаComment).Length(2000).Nullable();
				y.Map(x => x.ТребованиеОНаличииСпециалистов).Nullable();
				y.Map(x => x.ТребованиеОНаличииСпециалистовComment).Length(2000).Nullable();
				y.Map(x => x.ТребованиеОВыполненииСтроительныхРабот);
				y.Map(x => x.ТребованиеОВыполненииСтроительныхРаботComment).Length(2000).Nullable();
				y.Map(x => x.ТребованиеОбОтсутствииВРеестреНедобросовестных).Nullable();
				y.Map(x => x.ТребованиеОбОтсутствииВРеестреНедобросовестныхComment).Length(2000).Nullable();
				y.Map(x => x.ИныеДопТребования).Nullable();
				y.Map(x => x.ИныеДопТребованияComment).Length(2000).Nullable();
				y.Map(x => x.Часть2Ст31).Nullable();
				y.Map(x => x.Часть2Ст31Comment).Length(2000).Nullable();
				y.Map(x => x.Пункт1Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт11Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт12Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт13Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт2Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт21Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт22Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт23Пр1ППРФ99).Nullable();
				// Items 24 to 27 are the only items in this run declared Not.Nullable. A schema
				// generated from this map makes those columns NOT NULL, so a null written to any
				// of them fails on insert.
				y.Map(x => x.Пункт24Пр1ППРФ99).Not.Nullable();
				y.Map(x => x.Пункт25Пр1ППРФ99).Not.Nullable();
				y.Map(x => x.Пункт26Пр1ППРФ99).Not.Nullable();
				y.Map(x => x.Пункт27Пр1ППРФ99).Not.Nullable();
				y.Map(x => x.Пункт3Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт4Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт5Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт6Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт61Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт7Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт8Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт9Пр1ППРФ99).Nullable();
				y.Map(x => x.Пункт1Пр2ППРФ99).Nullable();
				y.Map(x => x.Пункт2Пр2ППРФ99).Nullable();
				y.Map(x => x.Пункт3Пр2ППРФ99).Nullable();
				y.Map(x => x.Пункт4Пр2ППРФ99).Nullable();
				y.Map(x => x.Пункт5Пр2ППРФ99).Nullable();
				y.Map(x => x.Пункт6Пр2ППРФ99).Nullable();
				y.Map(x => x.Пункт7Пр2ППРФ99).Nullable();
				y.Map(x => x.Пункт8Пр2ППРФ99).Nullable();
				y.Map(x => x.ПП2571Позиция1).Nullable();
				y.Map(x => x.ПП2571Позиция2).Nullable();
				y.Map(x => x.ПП2571Позиция3).Nullable();
				y.Map(x => x.ПП2571Позиция4).Nullable();
				y.Map(x => x.ПП2571Позиция5).Nullable();
				y.Map(x => x.ПП2571Позиция6).Nullable();
				y.Map(x => x.ПП2571Позиция7).Nullable();
				y.Map(x => x.ПП2571Позиция8).Nullable();
				y.Map(x => x.ПП2571Позиция9).Nullable();
				y.Map(x => x.ПП2571Позиция10).Nullable();
				y.Map(x => x.ПП2571Позиция11).Nullable();
				y.Map(x => x.ПП2571Позиция12).Nullable();
				y.Map(x => x.ПП2571Позиция13).Nullable();
				y.Map(x => x.ПП2571Позиция14).Nullable();
				y.Map(x => x.ПП2571Позиция15).Nullable();
				y.Map(x => x.ПП2571Позиция16).Nullable();
				y.Map(x => x.ПП2571Позиция17).Nullable();
				y.Map(x => x.ПП2571Позиция18).Nullable();
				y.Map(x => x.ПП2571Позиция19).Nullable();
				y.Map(x => x.ПП2571Позиция20).Nullable();
				y.Map(x => x.ПП2571Позиция21).Nullable();
				y.Map(x => x.ПП2571Позиция22).Nullable();
				y.Map(x => x.ПП2571Позиция23).Nullable();
				y.Map(x => x.ПП2571Позиция24).Nullable();
				y.Map(x => x.ПП2571Позиция25).Nullable();
				y.Map(x => x.ПП2571Позиция26).Nullable();
				y.Map(x => x.ПП2571Позиция27).Nullable();
				y.Map(x => x.ПП2571Позиция28).Nullable();
				y.Map(x => x.ПП2571Позиция29).Nullable();
				y.Map(x => x.ПП2571Позиция30).Nullable();
				y.Map(x => x.ПП2571Позиция31).Nullable();
				y.Map(x => x.ПП2571Позиция32).Nullable();
				y.Map(x => x.ПП2571Позиция33).Nullable();
				y.Map(x => x.ПП2571Позиция34).Nullable();
				y.Map(x => x.ПП2571Позиция35).Nullable();
				y.Map(x => x.ПП2571Позиция36).Nullable();
				y.Map(x => x.ПП2571Позиция36_1).Nullable();
				y.Map(x => x.Пункт1Часть1Статья31Закон44_TU1131).Nullable();
				y.Map(x => x.Пункт1Часть1Статья31Закон44_TU1131Comment).Length(2000).Nullable();
				y.Map(x => x.Часть21Статья31Закон44_ETP44312).Nullable();
				y.Map(x => x.Часть21Статья31Закон44_ETP44312Comment).Length(2000).Nullable();
				y.Map(x => x.Часть21Статья31Закон44_TKU2131).Nullable();
				// Stored in a column named "smp" rather than one derived from the property name.
				y.Map(x => x.СМПиСОНО).Column("smp");
				y.Map(x => x.СМПиСОНОComment).Length(2000).Nullable();
				y.Map(x => x.ЗапретНаИностранныеТовары).Nullable();
				y.Map(x => x.ЗапретНаИностранныеТоварыComment).Length(2000).Nullable();
				y.Map(x => x.ЗакупкаПоЧасти3Статьи30Закона44);
				y.Map(x => x.ЗакупкаПоЧасти3Статьи30Закона44Comment).Length(2000).Nullable();
			});
			Map(x => x.ПреференцииИТребованияДопИнфо).Nullable();
			// Length 18 caps the stored code at 18 characters.
			Map(x => x.КодОКСОНИ).Length(18).Nullable();
			// ОбеспечениеЗаявок has no column prefix. Its own columns are named explicitly with
			// "ObespechenieZayavok_" or "oz_" so they don't collide with the other security
			// components that map the same property names.
			Component(x => x.ОбеспечениеЗаявок, m =>
			{
				m.Map(x => x.ПорядокВнесенияДенежныхСредств).Column("ObespechenieZayavok_PoryadokVneseniyaDeneg").Nullable();
				m.Map(x => x.РазмерОбеспечения).Column("ObespechenieZayavok_RazmerObespecheniya").Nullable();
				m.Map(x => x.ТипРазмераОбеспечения).Column("ObespechenieZayavok_TipRazmerObespecheniya").Nullable();
				// Payment details are a nested component. Its ColumnPrefix "oz_pr_" separates this
				// copy of БИК, account and settlement numbers from the copies prefixed ok_pr_,
				// og_pr_, op_pr_, oo_pr_ and kd_pr_ elsewhere in this map.
				m.Component(x => x.ПлатежныеРеквизиты, p =>
				{
					p.Map(x => x.БИК).Length(9).Nullable();
					p.Map(x => x.НомерЛицевогоСчета).Length(30).Nullable();
					p.Map(x => x.НомерРасчетногоСчета).Length(20).Nullable();
				}).ColumnPrefix("oz_pr_");
				// Lengths follow the fixed sizes of these codes: 12 for ИНН, 9 for КПП and 20 for
				// КБК.
				m.Map(x => x.ИНН).Column("oz_inn").Nullable().Length(12);
				m.Map(x => x.КПП).Column("oz_kpp").Nullable().Length(9);
				m.Map(x => x.КБК).Column("oz_kbk").Nullable().Length(20);
				m.Map(x => x.КодПоступления).Column("oz_kodPostupleniya").Nullable();
				m.Map(x => x.ЗаказчикЯвляетсяАдмином).Column("oz_customerIsAdmin").Nullable();
			});

			// Same layout as ОбеспечениеЗаявок but without the tax and receipt-code columns. Its
			// three columns use the "ObespechenieIspolneniyaKontrakta_" names and its payment
			// details use "ok_pr_".
			Component(x => x.ОбеспечениеИсполненияКонтракта, m =>
			{
				m.Map(x => x.ПорядокВнесенияДенежныхСредств).Column("ObespechenieIspolneniyaKontrakta_PoryadokVneseniyaDeneg").Nullable();
				m.Map(x => x.РазмерОбеспечения).Column("ObespechenieIspolneniyaKontrakta_RazmerObespecheniya").Nullable();
				m.Map(x => x.ТипРазмераОбеспечения).Column("ObespechenieIspolneniyaKontrakta_TipRazmerObespecheniya").Nullable();
				m.Component(x => x.ПлатежныеРеквизиты, p =>
				{
					p.Map(x => x.БИК).Length(9).Nullable();
					p.Map(x => x.НомерЛицевогоСчета).Length(30).Nullable();
					p.Map(x => x.НомерРасчетногоСчета).Length(20).Nullable();
				}).ColumnPrefix("ok_pr_");
			});
			Component(x => x.ОбеспечениеГарантииКачества, m =>
			{
				m.Map(x => x.ПорядокВнесенияДенежныхСредств).Column("ObespechenieGarantii_PoryadokVneseniyaDeneg").Nullable();
				m.Map(x => x.РазмерОбеспечения).Column("ObespechenieGarantii_RazmerObespecheniya").Nullable();
				m.Map(x => x.ТипРазмераОбеспечения).Column("ObespechenieGarantii_TipRazmerObespecheniya").Nullable();
				// Only the guarantee block also maps a receipt code, under the column
				// "ogk_kodPostupleniya".
				m.Map(x => x.КодПоступления).Column("ogk_kodPostupleniya").Nullable();
				m.Component(x => x.ПлатежныеРеквизиты, p =>
				{
					p.Map(x => x.БИК).Length(9).Nullable();
					p.Map(x => x.НомерЛицевогоСчета).Length(30).Nullable();
					p.Map(x => x.НомерРасчетногоСчета).Length(20).Nullable();
				}).ColumnPrefix("og_pr_");
			});
			Component(x => x.ОбеспечениеПоставки, m =>
			{
				m.Map(x => x.ПорядокВнесенияДенежныхСредств).Column("ObespecheniePostavki_PoryadokVneseniyaDeneg").Nullable();
				m.Map(x => x.РазмерОбеспечения).Column("ObespecheniePostavki_RazmerObespecheniya").Nullable();
				m.Map(x => x.ТипРазмераОбеспечения).Column("ObespecheniePostavki_TipRazmerObespecheniya").Nullable();
				m.Component(x => x.ПлатежныеРеквизиты, p =>
				{
					p.Map(x => x.БИК).Length(9).Nullable();
					p.Map(x => x.НомерЛицевогоСчета).Length(30).Nullable();
					p.Map(x => x.НомерРасчетногоСчета).Length(20).Nullable();
				}).ColumnPrefix("op_pr_");
			});
			Component(x => x.ОбеспечениеОбслуживания, m =>
			{
				m.Map(x => x.ПорядокВнесенияДенежныхСредств).Column("ObespechenieObsluzhivaniya_PoryadokVneseniyaDeneg").Nullable();
				m.Map(x => x.РазмерОбеспечения).Column("ObespechenieObsluzhivaniya_RazmerObespecheniya").Nullable();
				m.Map(x => x.ТипРазмераОбеспечения).Column("ObespechenieObsluzhivaniya_TipRazmerObespecheniya").Nullable();
				m.Component(x => x.ПлатежныеРеквизиты, p =>
				{
					p.Map(x => x.БИК).Length(9).Nullable();
					p.Map(x => x.НомерЛицевогоСчета).Length(30).Nullable();
					p.Map(x => x.НомерРасчетногоСчета).Length(20).Nullable();
				}).ColumnPrefix("oo_pr_");
			});
			// The prefix "gk_" is applied to all three columns. Each is typed as SQL text, so its
			// length isn't limited by a Length setting.
			Component(x => x.ТребованияКГарантииКачества, m =>
			{
				m.Map(x => x.Обслуживание).Nullable().CustomSqlType("text");
				m.Map(x => x.ГарантияПроизводителя).Nullable().CustomSqlType("text");
				m.Map(x => x.Условия).Nullable().CustomSqlType("text");
			}).ColumnPrefix("gk_");
			// The prefix "bks_" keeps these escort flags distinct from any other column of the
			// same name.
			Component(x => x.БанкКазначСопровождениеКонтракта, m =>
			{
				m.Map(x => x.БанковскоеСопровождение).Nullable();
				m.Map(x => x.КазначейскоеСопровождение).Nullable();
				m.Map(x => x.ТипКазначейскогоСопровождения).Nullable();
			}).ColumnPrefix("bks_");
			Map(z => z.РазмерАванса).Nullable();
			// The advance unit goes through the same Default helper with 0 that is used for
			// Требования223.
			NHibernatMappingExtensions.Default(Map(z => z.ЕдиницаИзмеренияРазмераАванса), 0);
			Map(z => z.НевозможноОпределитьКоличество);
			Map(z => z.ОриентировочнаяНМЦК);
			Map(z => z.УказатьФормулуЦены);
			Map(z => z.ФормулаЦены).Nullable();
			Map(z => z.ЦенаКонтрактаЭТПИзвещения).Nullable();
			Map(z => z.ОписаниеТРУ).Nullable();

			Map(x => x.ИнформацияОКонтрактнойСлужбе).Nullable()
					.CustomSqlType("text");

			Map(x => x.ОбоснованиеНачальнойМакимальнойЦены).Nullable()
					.CustomSqlType("text");

			// Tender documentation uses no outer prefix, so its columns take the default names.
			// Its payment details are kept apart by "kd_pr_".
			Component(x => x.КонкурснаяДокументация, z =>
			{
				z.Map(x => x.СпособыПредоставления).Nullable()
					.CustomSqlType("text");
				z.Map(x => x.ДатаИВремяНачалаПредоставления).Nullable();
				z.Map(x => x.ДатаИВремяОкончанияПредоставления).Nullable();
				z.Map(x => x.МестоПредоставления).Nullable()
					.CustomSqlType("text");
				z.Map(x => x.ПорядокПредоставления).Nullable()
					.CustomSqlType("text");
				z.Map(x => x.ПлатаЗаПредоставлениеКонкурснойДокументации).Nullable();
				// Precision 19 with scale 2 stores money with two fractional digits and up to 17
				// integer digits.
				z.Map(x => x.РазмерПлаты).Nullable().Precision(19).Scale(2);
				z.Map(x => x.ПорядокВнесенияДенежныхСредств).Nullable()
					.CustomSqlType("text");

				z.Component(x => x.ПлатежныеРеквизиты, p =>
				{
					p.Map(x => x.БИК).Length(9).Nullable();
					p.Map(x => x.НомерЛицевогоСчета).Length(30).Nullable();
					p.Map(x => x.НомерРасчетногоСчета).Length(20).Nullable();
				}).ColumnPrefix("kd_pr_");
			});
			// No mapping lambda is given here, so FluentNHibernate takes the column layout from a
			// separate ComponentMap for this type.
			Component(x => x.ИнформацияОПроцедуреЗакупки);
			// Platform columns are named explicitly: "ETP_Code" (30), "ETP_Name" (255) and
			// "ETP_Url" (text).
			Component(x => x.ЭлектронноТорговаяПлощадка, z =>
			{
				z.Map(y => y.Code).Column("ETP_Code").Length(30).Nullable();
				z.Map(y => y.Name).Column("ETP_Name").Length(255).Nullable();
				z.Map(y => y.Url).Column("ETP_Url").CustomSqlType("text").Nullable();
			});
			Map(x => x.Статья15).Column("Article15").Nullable();
			Map(x => x.EisXmlId).Nullable();

			// Cascade.All on this many-to-one saves, updates and deletes the referenced cache
			// together with this entity. Deleting a planning therefore also deletes the cache row
			// it points to.
			References(x => x.ПланированиеCache).Cascade.All().Nullable();

			// ForeignKey names the constraint that schema generation creates for the organizer
			// reference.
			References(x => x.ОрганизаторТоргов).ForeignKey("FK_organizatortorgov").Nullable();
			// The key column "PlanirovanieZakupkiId" is set explicitly. BatchSize(10) lets
			// NHibernate initialize this collection for up to ten owners in one query. As a bag it
			// keeps no order column and allows duplicates. AllDeleteOrphan deletes a stage row
			// once it is removed from the collection.
			HasMany<ЭтапИсполненияЗакупки>(x => x.ЭтапыИсполненияВИзвещении)
				.BatchSize(10).KeyColumns.Add("PlanirovanieZakupkiId")
				.AsBag().Cascade.AllDeleteOrphan().ForeignKeyConstraintName("FK_EtapIspolneniyaVIzveschenii_PeriodIspolneniya");
			// No key column is set here, so the key name comes from FluentNHibernate conventions.
			// Only the constraint name is fixed.
			HasMany<НпаПоСтатье14ДляИзвещения>(x => x.НпаПоСтатье14)
				.BatchSize(10).AsBag().Cascade.AllDeleteOrphan()
				.ForeignKeyConstraintName("FK_NpaPoStatie14DlyaIzvescheniya_planirovaniezakupki");

			// A nullable link to another purchase, with a named foreign-key constraint.
			References(x => x.ПовторноРазмещаемаяЗакупка).ForeignKey("FK_Zakupka_Povtorno_Razmeschennii_PlanirovanieZakupki").Nullable();

			// Both bags cascade fully and delete orphans. Removing a payment plan or specification
			// from its list deletes its row on flush.
			HasMany<ПланОплатыЗакупки>(x => x.ExplicitSpecifiedПланыОплаты).BatchSize(10).AsBag().Cascade.AllDeleteOrphan();
			HasMany<СпецификацияЗакупки>(x => x.Спецификации).BatchSize(10).AsBag().Cascade.AllDeleteOrphan();

			// The criteria collections batch by five rather than ten. Each names its own
			// foreign-key constraint to this table.
			HasMany<НестоимостнойКритерийОценкиКонкурс>(x => x.НестоимостныеКритерииОценки).BatchSize(5)
				.AsBag().Cascade.AllDeleteOrphan()
				.ForeignKeyConstraintName("FK_KriteriyNestoimostnoy_planirovaniezakupki");
			HasMany<СтоимостнойКритерийОценкиКонкурс>(x => x.СтоимостныеКритерииОценки).BatchSize(5)
				.AsBag().Cascade.AllDeleteOrphan()
				.ForeignKeyConstraintName("FK_KriteriyStoimostnoy_planirovaniezakupki");
			// Delivery places follow the same orphan-deleting bag pattern, with default key and
			// constraint names.
			HasMany<МестоПоставкиИКодКладр>(x => x.МестаПоставкиИКодыКладр).BatchSize(5).AsBag().Cascade.AllDeleteOrphan();

			// Both flags are nullable, so a row written before these columns existed can still
			// hold null here.
			Map(x => x.ПредусмотреноОказаниеКонсультационныхУслуг).Nullable();
			Map(x => x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ).Nullable();
		}
	}
}
