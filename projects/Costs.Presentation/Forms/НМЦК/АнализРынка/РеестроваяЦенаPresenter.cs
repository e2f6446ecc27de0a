using System;
using Costs.Controls.EditableDxGrid.RepositoryItems;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.NetUtils;
using Costs.Presentation.EntityUrlHelper;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
    /// <summary>
    /// In-line editor of one price of a market-analysis row, in the manner of the medical-devices
    /// registry-price dialog: closing reports the edited price, Delete reports null.
    /// </summary>
    public class РеестроваяЦенаPresenter : BasePresenter, IInLineEditor<РеестроваяЦенаАнализРынка>
    {
        private РеестроваяЦенаАнализРынка startValue;
        private readonly IРеестроваяЦенаView view;

        public РеестроваяЦенаPresenter(IРеестроваяЦенаView view)
            : base(new StringPresenterId(Guid.NewGuid().ToString()), view)
        {
            this.view = view;
            Closed += OnClosed;
            view.ОткрытьКонтрактВЕИСClicked += View_ОткрытьКонтрактВЕИСClicked;
            view.OkClicked += (s, e) => view.Close();
            view.DeleteClicked += View_DeleteClicked;
        }

        public event ObjectHandler<РеестроваяЦенаАнализРынка> EditFinished;

        private void View_DeleteClicked(object sender, EventArgs e)
        {
            startValue = null;
            view.Close();
        }

        private void View_ОткрытьКонтрактВЕИСClicked(object sender, string e)
        {
            if (!string.IsNullOrWhiteSpace(e))
            {
                UrlHelper.OpenUrl(EntityUrlCreator.GetКонтрактUrl(e));
            }
        }

        public void StartEdit(РеестроваяЦенаАнализРынка obj)
        {
            // With no price yet, the dialog starts a new one entered by hand.
            startValue = obj ?? new РеестроваяЦенаАнализРынка { Источник = ИсточникЦены.вручную };
            view.SetValue(startValue);
            view.ShowModal(false);
        }

        private void OnClosed(object sender, EventArgs e)
        {
            if (startValue != null)
            {
                // A price taken from EIS keeps its contract data; the price, quantity and offer
                // are taken from the dialog.
                startValue.Цена = view.Цена.IsValid ? view.Цена.Value : null;
                startValue.Количество = view.Количество.IsValid ? view.Количество.Value : null;
                startValue.КоммерческоеПредложение = view.КоммерческоеПредложение.IsValid ? view.КоммерческоеПредложение.Value : string.Empty;
            }
            EditFinished?.Invoke(this, new ObjectEventArgs<РеестроваяЦенаАнализРынка>(startValue));
        }
    }
}
