/*
 * Sets up the uniqueness check for 223 purchase plans by handing the base validator the plan
 * repository, an error message and two key selectors: reporting year and customer.
 */
using Costs.Domain.ПЗ223;
using Mirivex.Domain;
using Costs.Domain.Interfaces;

namespace Costs.Server.Controllers
{
    public class PurchasePlan223Validator : УникальностьValidator<ПланЗакупок223>
    {
        private const string ОШИБКА_УНИКАЛЬНОСТИ = "План закупок по ФЗ-223 для данного заказчика на указанный год уже сохранён в Эконом-Эксперт";

        public PurchasePlan223Validator(IPurchasePlan223Repository repository)
            : base(repository,
                notDeleted: false,
                message: ОШИБКА_УНИКАЛЬНОСТИ,
                x => x.ОтчетныйГод,
                x => x.Заказчик)
        { }
    }
}
