/*
 * Maps a 223 procurement plan together with its positions, their specifications and their payment
 * plans. A plan owns its positions, and each position owns its specifications and payment plans.
 * All three child collections cascade AllDeleteOrphan, so saving or deleting a plan carries down
 * the whole tree, and taking a child out of its collection deletes its row. A specification stores
 * its unit of measure as prefixed columns in its own table, while payment plans refer to a budget
 * code and an article.
 */
using Costs.Domain.ПЗ223;
using FluentNHibernate.Mapping;
using MySqlConnector;
using Mirivex.NHibernate;
using System;
using System.Linq.Expressions;

namespace Costs.NH.Mappings.ПЗ223
{
    /// <summary>
    /// Зележ для хранения данных для формирования файла. Файл формата xml состоит из нескольких вложенных строчек.
    /// При формировании файла необходимо сформировать строчки с лежащими в них данными
    /// </summary>
    public class ПланЗакупок223Map : VersionedClassMap<ПланЗакупок223>
    {
        /// <summary>
        /// конструктор
        /// </summary>
        public ПланЗакупок223Map()
        {
            Table("planzakupok223");

            // Only this property has an explicit column name; the others default to the property
            // name.
            Map(x => x.РеестровыйНомер).Nullable().Column("ReestroviyNomer");
            Map(x => x.СсылкаId).Nullable();
            Map(x => x.ПзId).Nullable();
            Map(x => x.ВерсияЕИС);
            Map(x => x.ОтчетныйГод);
            Map(x => x.ДатаНачалаДействияПлана).Nullable();
            Map(x => x.ДатаОкончанияДействияПлана).Nullable();
            Map(x => x.ДатаСоздания).Nullable();
            Map(x => x.ДатаУтвержденияВерсии).Nullable();
            References(x => x.Заказчик).ForeignKey("FK_PlanZakupok223_Zakazchik");
            Map(x => x.НормативноПравовойАкт);
            // BatchSize(10) lets NHibernate load the position collections of up to ten plans in
            // one query when they are first accessed. AsBag keeps them as an unordered list that
            // allows duplicates, and a position removed from it is deleted because of
            // AllDeleteOrphan.
            HasMany(x => x.Позиции).BatchSize(10).AsBag().Cascade.AllDeleteOrphan();
            Map(x => x.Статус);
            Map(x => x.СовокупныйОбъемЗакупок).Nullable();
            Map(x => x.ИсключаемыйОбъемЗакупок).Nullable();
            Map(x => x.ОбъемЗакупокСМП).Nullable();
            Map(x => x.ОбъемЗакупокСМППроцент).Nullable();

            // The innovative-procurement volumes come in groups of three (value, increase and
            // percent), first for the whole plan and then for the СМП share, and every one of them
            // may be empty.
            Map(x => x.СовокупныйОбъемИнновационныхЗакупок).Nullable();
            Map(x => x.СовокупныйОбъемИнновационныхЗакупокУвеличение).Nullable();
            Map(x => x.СовокупныйОбъемИнновационныхЗакупокПроцент).Nullable();

            Map(x => x.СовокупныйОбъемИнновационныхЗакупокСМП).Nullable();
            Map(x => x.СовокупныйОбъемИнновационныхЗакупокСМПУвеличение).Nullable();
            Map(x => x.СовокупныйОбъемИнновационныхЗакупокСМППроцент).Nullable();
        }

        /// <summary>
        /// Класс для хранения данных об позициях плана
        /// </summary>
        public class ПозицияПланаЗакупок223Map : VersionedClassMap<ПозицияПланаЗакупок223>
        {
            /// <summary>
            /// конструктор
            /// </summary>
            public ПозицияПланаЗакупок223Map()
            {
                // Positions have their own table; the key column linking them to a plan comes from
                // the plan's HasMany, since no reference back to the plan is declared here.
                Table("poziciyaplanazakupok223");
                Map(x => x.ПорядковыйНомер);
                Map(x => x.ПредметДоговора).Nullable();

                // As a set, a position cannot hold the same specification object twice, and a
                // specification removed from it is deleted as an orphan.
                HasMany(x => x.Спецификации).AsSet().Cascade.AllDeleteOrphan();

                Map(x => x.НМЦК).Nullable();
                Map(x => x.ПериодРазмещенияИзвещения).Nullable();
                Map(x => x.СрокИсполненияДоговора).Nullable();
                Map(x => x.СпособРазмещения).Nullable();
                Map(x => x.ПричинаИзменения).Nullable();
                Map(x => x.СтатусЗакупки);
                Map(x => x.КодСпособаРазмещения);
                Map(x => x.ЗакупкаВЭлектроннойФорме);
                Map(x => x.ДолгосрочнаяПозиция);
                Map(x => x.ЗакупкаСМП);
                Map(x => x.НеУчитывается);
                Map(x => x.МинимальныеТребования).Nullable();
                // A position's payment plans follow the same set and orphan-delete rule as its
                // specifications.
                HasMany(x => x.ПланыОплат).AsSet().Cascade.AllDeleteOrphan();
            }
        }

        /// <summary>
        /// Спецификации
        /// </summary>
        public class СпецификацияПозицииПланаЗакупок223Map : VersionedClassMap<СпецификацияПозицииПланаЗакупок223>
        {
            /// <summary>
            /// конструктор
            /// </summary>
            public СпецификацияПозицииПланаЗакупок223Map()
            {
                Table("specifikaciyapoziciiplanazakupok223");
                Map(x => x.ОКВЭД2).Nullable();

                Map(x => x.ОКПД2).Nullable();
                Map(x => x.РегионПоставки).Nullable();
                Map(x => x.ОКАТО).Nullable();
                // Quantity is a decimal with 25 digits in total, 5 of them after the point, which
                // leaves 20 before it; for example, 12.34567 is stored exactly.
                Map(x => x.Количество).Nullable().Precision(25).Scale(5);
                Map(x => x.НевозможноОпределитьКоличество);

                // Because the unit of measure is a component, its code and name become columns of
                // the specification table with the okei prefix instead of rows in a separate
                // table.
                Component(z => z.ЕдиницаИзмерения, c =>
                {
                    c.Map(z => z.КодОКЕИ).Nullable();
                    c.Map(z => z.Наименование).Nullable();
                }).ColumnPrefix("okei");
                Map(x => x.ДопИнформация).Nullable();
                Map(x => x.ТипОбъектаЗакупки);
            }
        }

        /// <summary>
        /// Класс для хранения данных о планах оплат
        /// </summary>
        public class ПланОплатыПЗ223Map : VersionedClassMap<ПланОплатыПЗ223>
        {
            /// <summary>
            /// конструктор
            /// </summary>
            public ПланОплатыПЗ223Map()
            {
                // A position's payment plan stores a year and a sum with optional budget code and
                // article links; unlike the ПГ plans, it has no funding source or department.
                Table("PlanOplatiPZ223");
                Map(x => x.Год);
                Map(x => x.Сумма);
                References(x => x.КБК).Nullable().ForeignKey("FK_PlanOplatiPZ223_KBK");
                References(x => x.Статья).Nullable().ForeignKey("FK_PlanOplatiPZ223_Statya");
            }
        }
    }
}
