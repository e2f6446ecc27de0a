/*
 * Finds a customer by registry number by scanning everything заказчикService.GetAll returns and
 * comparing РеестровыйНомерВСПЗ with exact, case-sensitive string equality. The first match is
 * returned. When there is none, the user gets an info message naming the number and the caller
 * gets null.
 */
namespace Costs.Presentation.Presenters.Import
{
    using System.Linq;
    using Costs.Controls;
    using Domain;
    using Domain.Interfaces;

    internal class ПростойПоискЗаказчикаПоРеестровомуНомеруPresenter : IПоискЗаказчикаПоРеестровомуНомеруPresenter
    {
        private readonly IMessageView messageView;
        private readonly IЗаказчикService заказчикService;

        public ПростойПоискЗаказчикаПоРеестровомуНомеруPresenter(
            IMessageView messageView,
            IЗаказчикService заказчикService)
        {
            this.messageView = messageView;
            this.заказчикService = заказчикService;
        }

        public Заказчик НайтиЗаказчика(string regNum)
        {
            var заказчик = заказчикService.GetAll().FirstOrDefault(x => x.РеестровыйНомерВСПЗ == regNum);

            if (заказчик != null)
                return заказчик;

            messageView.Info($"Заказчик с реестровым номером {regNum} не найден в базе");
            return null;
        }
    }
}
