/*
 * Edits one medical-device registry price in a modal view and reports the outcome through
 * EditFinished. StartEdit loads an existing entry or a new manually sourced one into the view. The
 * view's events recompute the VAT-free price, open a contract by its identifier, or close the
 * view. Every close path ends in OnClosed, which builds the result from the shared startValue
 * field.
 */
using System;
using Costs.Controls.EditableDxGrid.RepositoryItems;
using Costs.Domain.Контракты;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.NetUtils;
using Costs.Presentation.EntityUrlHelper;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    public class РеестроваяЦенаМедИзделияPresenter : BasePresenter, IInLineEditor<РеестроваяЦенаМедИзделия>
    {
        /// <summary>
        /// Holds the entry being edited; null after Delete, which makes the reported result null.
        /// </summary>
        private РеестроваяЦенаМедИзделия startValue;
        private readonly IРеестроваяЦенаМедИзделияView view;

        public РеестроваяЦенаМедИзделияPresenter(
            IРеестроваяЦенаМедИзделияView view)
            : base(new StringPresenterId(Guid.NewGuid().ToString()), view)
        {
            this.view = view;
            Closed += OnClosed;
            view.ОткрытьКонтрактВЕИСClicked += View_ОткрытьКонтрактВЕИСClicked;  
            view.OkClicked += View_OkClicked;
            view.DeleteClicked += View_DeleteClicked;
            view.НадоОбновитьЦенуВРасчет += View_НадоОбновитьЦенуВРасчет;
        }

        private void View_НадоОбновитьЦенуВРасчет(object sender, EventArgs e)
        {
           // Strips VAT from the unit price: with price 120 and rate number 20, 120*100/120 gives
           // 100. A null rate counts as 0, so the price passes through unchanged.
           view.ЦенаДляРасчета.Value = view.ЦенаЗаЕдиницу.IsValid && view.ЦенаЗаЕдиницу.Value != null
                ? (view.ЦенаЗаЕдиницу.Value*100)/(100 + (РасчетНДСHelper.СтавкаНДСЧислом(view.СтавкиНдс.Value) ?? 0))
                : null;
        }

        private void View_DeleteClicked(object sender, EventArgs e)
        {
            startValue = null;
            view.Close();
        }

        private void View_OkClicked(object sender, EventArgs e)
        {
            view.Close();
        }

        private void View_ОткрытьКонтрактВЕИСClicked(object sender, string e)
        {
            if (!string.IsNullOrWhiteSpace(e))
            {
                UrlHelper.OpenUrl(EntityUrlCreator.GetКонтрактUrl(e));
            }
        }

        /// <summary>
        /// A null argument starts a new entry marked as entered by hand. Otherwise the caller's own
        /// object is edited in place.
        /// </summary>
        public void StartEdit(РеестроваяЦенаМедИзделия obj)
        {
            startValue = obj;
            if (startValue == null)
            {
                startValue = new РеестроваяЦенаМедИзделия {Источник = ИсточникЦены.вручную};
            }
            view.SetValue(startValue);

            view.ShowModal(false);
        }

        private void OnClosed(object sender, EventArgs e)
        {
            var result = default(РеестроваяЦенаМедИзделия);
            if (startValue == null)
            {
                result = null;
            }
            else if (startValue.Источник == ИсточникЦены.ИзExcel)
            {
                result = startValue;
            }
            else
            {
                // Each field that fails validation falls back to a default (0, null, VAT rate _0
                // or an empty string) instead of failing.
                startValue.ЦенаИзКонтракта = view.ЦенаЗаЕдиницу.IsValid ? view.ЦенаЗаЕдиницу.Value.GetValueOrDefault() : 0;
                startValue.ЦенаБезНдс = view.ЦенаДляРасчета.IsValid ? view.ЦенаДляРасчета.Value : null;
                startValue.СтавкаНдс = view.СтавкиНдс.IsValid ? view.СтавкиНдс.Value : СтавкиНДС._0;
                startValue.КоммерческоеПредложение = view.КоммерческоеПредложение.IsValid ? view.КоммерческоеПредложение.Value : string.Empty;
                startValue.Количество = view.Количество.IsValid ? view.Количество.Value : 0;
                result = startValue;
            }
            EditFinished?.Invoke(this, new ObjectEventArgs<РеестроваяЦенаМедИзделия>(result));
        }

        public event ObjectHandler<РеестроваяЦенаМедИзделия> EditFinished;
    }
}
