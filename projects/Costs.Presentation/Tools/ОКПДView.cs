/*
 * Shows the ОКПД2 classifier as a tree with extra columns that mark, for each code, whether
 * procurement rules from several government decrees apply. Each Row runs the rule checks once in
 * its constructor against the current date and law 44-ФЗ. It stores "Да" when a rule matches and
 * null otherwise. DesignColumnBuilder binds those string properties to columns with fixed widths
 * and tooltips. CreateRow supplies the Row type that the columns read.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Постановление656;
using Costs.Decree.Постановления.Постановления3500;
using Costs.Decree.Постановления.Постановление1221;
using Costs.Decree.Постановления.Постановление102;
using Costs.Decree.Постановления.Постановление1119;
using Costs.Decree.Постановления.Постановление471;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;
using Costs.Tools.Core.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Costs.Decree;

namespace Costs.Tools
{
    public sealed class ОКПДView : ОКПДViewBase<ОКПДView.Row>
    {
        private IContainer components = null;

        public ОКПДView(
            ОКПДViewOptions viewOptions, 
            IОкпд2Service окпд2Service, 
            ISearchableСправочник warehouse) : 
            base(viewOptions, null, окпд2Service, warehouse)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The рекомендация presenter provider is not used by these columns. Each Add binds one Row
        /// property, and the FixedWidth and ToolTip calls after it apply to that column.
        /// </summary>
        protected override void DesignColumnBuilder(
            TreeListColumnBuilder<ОКПДView.Row> columnsBuilder, 
            Func<РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider)
        {
            // Six columns are added, each bound to a string property of Row.
            columnsBuilder
                .Add("Только электронный аукцион", x => x.ПопадаетПодПостановление2019)
                .FixedWidth(200)
                .ToolTip("Может быть размещен только посредством электронного аукциона по распоряжению №2019 от 31 октября 2013 г.")
                .Add("Преимущества для организаций инвалидов", x => x.ПопадаетПодПоставновление341ОИнвалидах)
                .FixedWidth(100)
                .ToolTip("При размещении необходимо предоставлять преимущества для организаций инвалидов, согласно Постановлению Правительства РФ №341 от 15.04.2014.")
                .Add("Запрет иностранных товаров", x => x.ПопадаетПодПостановление656ОЗапретеТоваровМашиностроения)
                .FixedWidth(80)
                .ToolTip("Подпадает под запрет товаров, происходящих их иностранных государств, согласно Постановлению Правительства РФ №656 от 14.07.2014.")
                .ToolTip("При закупке данного ТРУ необходимо предоставлять преференции товарам, происходящим из Таможенного Союза (приказ минэкономразвития №155 от 25.03.2014 г.).")
                .Add("Преимущества для организаций уголовно-исполнительной системы", x => x.ПопадаетПодПостановление649ОУголовных)
                .FixedWidth(150)
                .ToolTip("При размещении необходимо предоставлять преимущества для организаций уголовно-исполнительной системы, согласно Постановлению Правительства РФ №649 от 14.07.2014")
                .Add("Запрет иностранных товаров легкой промышленности", z => z.ПопадаетПодПостановление791ОЗапретеТоваровЛегкойПромышленности)
                .FixedWidth(150)
                .ToolTip("Подпадает под запрет товаров легкой промышленности, происходящих их иностранных государств, согласно Постановлению Правительства РФ №791 от 11.08.2014.")
                .Add("Постановление 102 (об ограничении медицинских изделий)", z => z.ВидыИзделийПостановление102)
                .FixedWidth(200)
                .ToolTip("Виды изделий, закупка которых ограничивается согласно Постановлению Правительства РФ от 5 февраля 2015 г. №102");
        }

        /// <summary>
        /// Each new row runs all its decree checks in its constructor, so building the tree costs
        /// one set of checks per element.
        /// </summary>
        protected override Row CreateRow(string id, string parentId, IЭлементСправочника element)
        {
            return new Row(id, parentId, element);
        }

        /// <summary>
        /// The components container is disposed only when disposing is true; the base then releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "ОКПДView";
        }
        
        /// <summary>
        /// Each flag holds "Да" when the code matches its rule and null otherwise. Flags can be set
        /// only inside the class and are filled in the constructor.
        /// </summary>
        public class Row : ОКПДRow
        {
            public string ПопадаетПодПоставновление341ОИнвалидах { get; private set; }
            public string ПопадаетПодПостановление656ОЗапретеТоваровМашиностроения { get; private set; }
            public string ПопадаетПодПостановление649ОУголовных { get; private set; }
            public string ПопадаетПодПостановление2019 { get; private set; }
            public string ПопадаетПодПостановление791ОЗапретеТоваровЛегкойПромышленности { get; private set; }
            public string ВидыИзделийПостановление102 { get; private set; }

            public Row(string id, string parentId, IЭлементСправочника окпд) :
                base(id, parentId, окпд, "")
            {
                // Six rule objects are created for every row, so a tree of 1000 codes creates
                // 6000.
                var Organizations = new Постановление3500ОрганизацииИнвалидов();
                var Пенитенциарка = new Постановление3500УИС();
                var 
                    Запрет656 = new Постановление656ОЗапретеЗарубежныхТоваровМашиностроения();
                var Аукцион471 = new Постановление471();
                var Перечень102_2 = new Постановление102Перечень2();
                // The first list of decree 102 is built with the second list passed in, and both
                // are checked below.
                var Перечень102_1 = new Постановление102Перечень1(Перечень102_2);
                // The local time is read once, so every check in this row uses the same moment;
                // rows built at different times can use different dates.
                var date = DateTime.Now;
                var zakon = ЗаконEnum.ФЗ_44;
                
                // Filled from the Постановление3500 organizations rule. A new КодОкпд2 is built
                // from the element code for each check.
                ПопадаетПодПоставновление341ОИнвалидах 
                    = Organizations.КодПодпадаетПодПостановление(
                        new КодОкпд2(окпд.Код), date, zakon) 
                        ? "Да" : null; 

                // Passes ЗаконEnum.ФЗ_44 directly, the same value held in zakon.
                ПопадаетПодПостановление656ОЗапретеТоваровМашиностроения = 
                    Запрет656.КодПодпадаетПодПостановление(
                        new КодОкпд2(окпд.Код), date, ЗаконEnum.ФЗ_44) 
                    ? "Да" : null;

                // Filled from the Постановление3500 УИС rule with the same code, date and law.
                ПопадаетПодПостановление649ОУголовных 
                    = Пенитенциарка.КодПодпадаетПодПостановление(
                        new КодОкпд2(окпд.Код), date, zakon) 
                    ? "Да" : null; 

                // Checked with the 471-р auction list, which replaced order 2019.
                ПопадаетПодПостановление2019
                    = Аукцион471.КодПодпадаетПодПостановление(
                        new КодОкпд2(окпд.Код), date, zakon)
                    ? "Да" : null;

                // Either list of decree 102 restricts the medical devices of the code.
                ВидыИзделийПостановление102
                    = Перечень102_1.КодПодпадаетПодПостановление(new КодОкпд2(окпд.Код), date, zakon)
                      || Перечень102_2.КодПодпадаетПодПостановление(new КодОкпд2(окпд.Код), date, zakon)
                    ? "Да" : null;
            }
        }
    }
}
