/*
 * Shows a list of ХарактеристикаОбъектаЗакупки items in a DevExpress grid, each wrapped in a
 * ListElement. It sets fixed columns and picks a background colour for each row from the item's
 * values and Инструкция. Rows are matched by Code. The toolbar's add button is replaced by a copy
 * button that only raises AddCopyClick, so whoever handles that event does the copying.
 * ИнструкцияОбязательна is read each time a row colour is evaluated, so changing it changes which
 * rows are highlighted the next time colours are computed.
 */
using Costs.Domain.Характеристики;
using Costs.Presentation.Controls;
using Costs.Presentation.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.UICommon;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using COR = Costs.Domain.Характеристики;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    public class СправочнаяХарактеристикаListControl : DXValueObjectListControl<COR.ХарактеристикаОбъектаЗакупки>, IСправочнаяХарактеристикаListControl, IValueObjectListView<COR.ХарактеристикаОбъектаЗакупки>
    {
        private IContainer components;

        public event EventHandler AddCopyClick;

        public bool ИнструкцияОбязательна { get; set; }

        public СправочнаяХарактеристикаListControl()
        {
            InitializeComponent();
            var view = dxGridView.GetGridView();
            // Alternating even/odd row appearance is switched off so that the colours returned
            // below are the only row highlighting.
            view.OptionsView.EnableAppearanceEvenRow = false;
            view.OptionsView.EnableAppearanceOddRow = false;
            dxGridView.GetBackColorFunc = row =>
            {
                // The cast assumes every grid row is a ListElement of the item type; any other row
                // object would throw.
                var x = ((ListElement<COR.ХарактеристикаОбъектаЗакупки>)row).Element;
                if (!x.ЕстьЗначенияХарактеристик())
                {
                    // A row with no values is LightCoral when ОбязательнаКПрименению is exactly
                    // true and WhiteSmoke for any other flag value.
                    return x.ОбязательнаКПрименению == true ? Color.LightCoral : Color.WhiteSmoke;
                }

                // Only rows that have values reach this check. When ИнструкцияОбязательна is set,
                // a missing Инструкция is highlighted; an Инструкция that is present but invalid
                // is highlighted in either case.
                if ((ИнструкцияОбязательна && x.Инструкция == null)
                    || (x.Инструкция != null && !x.ИнструкцияIsValid()))
                {
                    return Color.PaleGoldenrod;
                }

                // Null leaves the grid's default background for rows with values and an acceptable
                // Инструкция.
                return null;
            };
            // Items are found by Code alone; a null Code hashes to 0, and two null Codes count as
            // equal.
            this.FindItemEqualityComparer = new MirivexLambdaEqualityComparer<COR.ХарактеристикаОбъектаЗакупки>(
                x => x.Code?.GetHashCode() ?? 0,
                (x, y) => x.Code == y.Code);
            var cb = new ColumnBuilder<ListElement<COR.ХарактеристикаОбъектаЗакупки>>();
            // Every column reads through ListElement.Element; Тип is the only column left at its
            // default width.
            cb = cb.String("Характеристика", x => x.Element.Наименование)
                .Width(400);
            cb = cb.String("Значения", x => x.Element.GetЗначенияText())
                .Width(300);
            cb = cb.Enum("Инструкция", x => x.Element.Инструкция)
                .Width(150);
            cb = cb.Bool("Обязательна", x => x.Element.ОбязательнаКПрименению)
                .Width(100);
            cb = cb.Enum("Тип", x => x.Element.Тип);
            cb = cb.Enum("Вид", x => x.Element.Вид)
                .Width(150);
            cb = cb.IntFunc("Порядок", x => x.Element.Order)
                .Width(70);
            this.InitGrid(cb, true);
        }

        protected override void InitButtons()
        {
            addButton = CreateToolButton("Копировать в дополнительную характеристику", true, false);
            addButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            addButton.Glyph = Resources.copy_16;
            addButton.ItemClick += (a, b) =>
            {
                AddCopyClick?.Invoke(this, EventArgs.Empty);
            };
        }

        protected override void Dispose(bool disposing)
        {
            // components can be null here; base disposal runs either way.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            dxGridView.ShowBottomPanel = true;
            // 
            // СправочнаяХарактеристикаListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "СправочнаяХарактеристикаListControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
