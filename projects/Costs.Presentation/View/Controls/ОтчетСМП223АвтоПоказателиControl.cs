/*
 * Shows eight procurement indicators from a calculator in the designer-built labels. Each label
 * gets its heading plus the value in italics, and missing values are shown as a placeholder.
 * UpdateView rewrites only the eight value labels on each call; the formula captions set by the
 * designer stay unchanged.
 */
using System;
using System.Windows.Forms;
using Costs.Tools.Core;

namespace Costs.Presentation.View.Controls
{
    public partial class ОтчетСМП223АвтоПоказателиControl : DevExpress.XtraEditors.XtraUserControl, IОтчетСМП223АвтоПоказателиView
    {
        public ОтчетСМП223АвтоПоказателиControl()
        {
            // This creates the labels, so it must run before any UpdateView call.
            this.InitializeComponent();
        }


        /// <summary>
        /// A null calculator makes every conditional call yield null, so all eight labels then show
        /// "---".
        /// </summary>
        public void UpdateView(
            Tools.Core.IОтчетСмп223Calculator calculator
            , Boolean сгозВведенВручную)
        {
            this.label_1.Text = String.Format("Объем закупок у СМСП:\t <i>{0}"
                , DecToStr(calculator?.ОбъемЗакупокУСМСП()));
            this.label_2.Text = String.Format("Доля закупок у СМСП (%):\t <i>{0}"
                , DecToStr(calculator?.ПроцентОбъемаЗакупокУСМСП()));
            this.label_3.Text = String.Format("Объем закупок у СМСП, среди закупок у СМСП:\t <i>{0}"
                , DecToStr(calculator?.ОбъемЗакупокУСМСПСредиСМСП()));
            this.label_4.Text = String.Format("Доля закупок у СМСП, среди закупок у СМСП (%):\t <i>{0}"
                , DecToStr(calculator?.ПроцентОбъемаЗакупокУСМСПСредиСМСП()));
            this.label_5.Text = String.Format("Объем закупок у микропредприятий:\t <i>{0}"
                , DecToStr(calculator?.ОбъемЗакупокУСМСПМикро()));
            this.label_6.Text = String.Format("Доля закупок у микропредприятий (%):\t <i>{0}"
                , DecToStr(calculator?.ПроцентОбъемаЗакупокУСМСПМикро()));
            this.label_7.Text = String.Format("Объем закупок у микропредприятий, среди закупок у СМСП:\t <i>{0}"
                , DecToStr(calculator?.ОбъемЗакупокМикроСредиСМСП()));
            this.label_8.Text = String.Format("Доля закупок у микропредприятий, среди закупок у СМСП (%):\t <i>{0}"
                , DecToStr(calculator?.ПроцентОбъемаЗакупокМикроСредиСМСП()));
        }

        String DecToStr(Decimal? value)
        {
            if(value == null)
            {
                return "---";
            }
            // "N2" uses the current culture with group separators and two decimals; for example,
            // 1234.5 becomes 1,234.50 under an English culture.
            return value.Value.ToString("N2");
        }
    
    }
}
