/*
 * Dictionary presenter for payment details that adds RunChoose, returning the chosen entry for the
 * given заказчикId.
 */
using Mirivex.UICommon;
using Mirivex.Presentation;
using Costs.Domain.Справочники;

namespace Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков
{
    public interface IПлатежныеРеквизитыЗаказчикаDictionaryPresenter : IDictionaryPresenter<ПлатежныеРеквизитыЗаказчика>
    {
        ПлатежныеРеквизитыЗаказчика RunChoose(int заказчикId);
    }
}
