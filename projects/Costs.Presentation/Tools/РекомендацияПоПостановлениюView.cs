/*
 * Fills a form of read-only rich-text fields from a recommendation model and forwards clicks on
 * its two hyperlink labels as LinkClicked events. SetData copies each model string into its field,
 * and HideDataIfEmpty then reads those fields back, so it should run after SetData. Both labels
 * share one click handler.
 */
using System;
using System.Windows.Forms;
using Costs.Decree.Models;
using DevExpress.Utils;
using Mirivex.Controls;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;

namespace Costs.Tools
{
    /// <summary>
    /// Экранная форма «Рекомендация по постановлению».
    /// </summary>  
    public partial class РекомендацияПоПостановлениюView : BaseView, IРекомендацияПоПостановлениюView
    {
        /// <summary>
        /// Возникает при щелчке по гиперссылке.
        /// </summary>
        public event EventHandler<LinkEventArgs> LinkClicked;

        /// <summary>
        /// Initializes a new instance of the <see cref="РекомендацияПоПостановлениюView"/> class.
        /// </summary>      
        public РекомендацияПоПостановлениюView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Заполняет данные формы из модели рекомендации.
        /// </summary>
        /// <param name="рекомендация">Рекомендация по постановлению.</param>        
        public void SetData(РекомендацияПоПостановлению рекомендация)
        {
            this.richПостановление.Text = рекомендация.ПостановлениеСтрокой;
            this.richСпособыЗакупки.Text = рекомендация.СпособыЗакупки;
            this.richПорядокУстановления.Text = рекомендация.ПорядокУстановления;
            this.richПостановлениеНеПрименяется.Text = рекомендация.ПостановлениеНеПрименяется;
            this.richУсловияПрименения.Text = рекомендация.УсловияПрименения;
            this.richПорядокПрименения.Text = рекомендация.ПорядокПрименения;
            this.richДокументы.Text = рекомендация.ПодтверждающийДокумент;
            this.richПримечание.Text = рекомендация.Примечание;
            // The link goes inside href markup so that the click handler receives it as e.Link;
            // the visible text is fixed.
            this.hyperlinkLabelControl1.Text = "<href=" + рекомендация.Ссылка + ">Открыть полный текст НПА</href>";
            // A null, empty or whitespace-only memo link counts as missing. In that case the label
            // is hidden, disabled and its text cleared, so leftover markup from an earlier call
            // cannot be clicked.
            if (string.IsNullOrWhiteSpace(рекомендация.СсылкаНаПамятку))
            {
                this.hyperlinkLabelControlMemo.Visible = false;
                this.hyperlinkLabelControlMemo.Enabled = false;
                this.hyperlinkLabelControlMemo.Text = null;
                return;
            }
            // This path shows and enables the label and sets its text; the designer creates it hidden.
            this.hyperlinkLabelControlMemo.Visible = true;
            this.hyperlinkLabelControlMemo.Enabled = true;
            this.hyperlinkLabelControlMemo.Text = "<href=" + рекомендация.СсылкаНаПамятку + ">Открыть памятку</href>";
        }

        /// <summary>
        /// Скрывает данные, если они не заполнены.
        /// </summary>           
        public void HideDataIfEmpty()
        {
            // Only these six items are toggled; Постановление and Способы закупки always stay
            // visible. IsNullOrEmpty treats a field holding only spaces as filled, so such a field
            // stays shown.
            layoutControlItemПорядокУстановления.SetVisible(
                !string.IsNullOrEmpty(this.richПорядокУстановления.Text));
            layoutControlItemУсловияПрименения.SetVisible(
                !string.IsNullOrEmpty(this.richУсловияПрименения.Text));
            layoutControlItemПорядокПрименения.SetVisible(
                !string.IsNullOrEmpty(this.richПорядокПрименения.Text));
            layoutControlItemПостановлениеНеПрименяется.SetVisible(
                !string.IsNullOrEmpty(this.richПостановлениеНеПрименяется.Text));
            layoutControlItemДокументы.SetVisible(
                !string.IsNullOrEmpty(this.richДокументы.Text));
            layoutControlItemПримечание.SetVisible(
                !string.IsNullOrEmpty(this.richПримечание.Text));
        }

        private void hyperlinkLabelControl_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            // Both hyperlink labels route here, and subscribers tell them apart only by the link
            // string. With no subscribers the null-conditional call does nothing.
            LinkClicked?.Invoke(this, new LinkEventArgs(e.Link));
        }
    }
}
