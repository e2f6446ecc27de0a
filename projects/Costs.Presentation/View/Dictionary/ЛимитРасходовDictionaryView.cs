/*
 * Shows spending limits as ЛимитРасходовDTO rows in a grid with a year/customer filter control
 * docked above it. The public constructor chains to the private one, which builds the form,
 * initialises the filter with the UI factory and registers it in ConfigurationRegistry, and then
 * stores the transformer provider and the subdivision flag. CreateColumnBuilder reads both stored
 * values: the provider feeds ЭлементЛимитаColumnBuilder and the flag decides whether the
 * subdivision column appears. The dependencies button is hidden once the base has set up its
 * buttons.
 */
using System;
using System.Linq.Expressions;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Costs.Domain.Лимиты;
using Costs.Presentation.Presenters;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.View.Dictionary
{
    public class ЛимитРасходовDictionaryView : SimpleDxGridDictionaryView<ЛимитРасходовDTO>, IЛимитРасходовDictionaryView
    {
        private readonly IЭлементЛимитаTransformerProvider элементЛимитаTransformerProvider;
        private readonly bool использоватьПодразделения;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent and exposed read-only through ГодЗаказчикFilter.
        /// </summary>
        private ГодЗаказчикFilterControl годЗаказчикFilterView;

        public ГодЗаказчикFilterControl ГодЗаказчикFilter
        {
            get { return годЗаказчикFilterView; }
        }

        /// <summary>
        /// Private, so it runs only as the first step of the public constructor.
        /// </summary>
        private ЛимитРасходовDictionaryView(IUIFactory ui)
        {
            InitializeComponent();

            // Must follow InitializeComponent, because that is where the filter control is
            // created.
            годЗаказчикFilterView.Init(ui);
            ConfigurationRegistry.Register(годЗаказчикFilterView);
        }

        public ЛимитРасходовDictionaryView(IЭлементЛимитаTransformerProvider элементЛимитаTransformerProvider, bool использоватьПодразделения, IUIFactory ui)
            : this(ui)
        {
            // These readonly fields are set only after the chained constructor returns, so they
            // are still null and false while InitializeComponent and the filter setup run.
            this.элементЛимитаTransformerProvider = элементЛимитаTransformerProvider;
            this.использоватьПодразделения = использоватьПодразделения;
        }

        protected override void InitButtons()
        {
            base.InitButtons();

            // Runs after base.InitButtons, so this hide overrides whatever visibility the base
            // set.
            SetDependenciesButtonVisible(false);
        }

        protected override ColumnBuilder<ЛимитРасходовDTO> CreateColumnBuilder()
        {
            // Year and customer start hidden, the subdivision column shows only when
            // использоватьПодразделения is true, and the Hierarchical columns take both a short
            // value and a full one. ЭлементЛимита adds columns whose values come from
            // x.СуммаЗаПериодГода(y), and .Builder returns the column builder.
            return new ЭлементЛимитаColumnBuilder<ЛимитРасходовDTO>(элементЛимитаTransformerProvider)
                    .Int("Год", x => x.ЛимитРасходов.Год).HideByDefault()
                    .Object("Заказчик", x => x.ЛимитРасходов.Заказчик).HideByDefault()
                    .Object("Источник финансирования", x => x.ЛимитРасходов.ИсточникФинансирования)
                    .Hierarchical("Статья", x => x.ЛимитРасходов.Статья, x => x.СтатьяПолностью)
                    .Hierarchical("Вид расхода", x => x.ЛимитРасходов.КБК.ВидРасхода, x => x.ВидРасходаПолностью)
                    .String("КБК", x => x.ЛимитРасходов.КБК.Код)
                    .Object("Подразделение", x => x.ЛимитРасходов.Подразделение).ShowIf(использоватьПодразделения)

                    .ЭлементЛимита((x, y) => x.СуммаЗаПериодГода(y))
                    .Builder
                ;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            годЗаказчикFilterView = new ГодЗаказчикFilterControl();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).BeginInit();
            SuspendLayout();

            pGridView.Location = new System.Drawing.Point(2, 32);
            pGridView.Size = new System.Drawing.Size(618, 303);

            panelControl1.Controls.Add(годЗаказчикFilterView);
            panelControl1.Controls.SetChildIndex(годЗаказчикFilterView, 0);
            panelControl1.Controls.SetChildIndex(pGridView, 0);

            годЗаказчикFilterView.Dock = System.Windows.Forms.DockStyle.Top;
            годЗаказчикFilterView.Location = new System.Drawing.Point(2, 2);
            годЗаказчикFilterView.MaximumSize = new System.Drawing.Size(99999, 30);
            годЗаказчикFilterView.MinimumSize = new System.Drawing.Size(0, 30);
            годЗаказчикFilterView.Name = "годЗаказчикFilterView";
            годЗаказчикFilterView.Size = new System.Drawing.Size(618, 30);
            годЗаказчикFilterView.TabIndex = 48;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(626, 404);
            Name = "ЛимитРасходовDictionaryView";
            Text = "Лимиты";
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).EndInit();
            ResumeLayout(false);
        }
    }
}
