using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Presentation.Presenters.Import.CustomizableImportFromExcel;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.ЗагрузкаПрямыхДоговоров
{
    /// <summary>
    /// Loads direct contracts of a customer from an Excel file: each row read by the import becomes a purchase from a
    /// single supplier (the law's single-supplier method without a notice) with its contract; the contract's supplier
    /// takes the details of the reference-book supplier with the same INN.
    /// </summary>
    public class ЗагрузкаПрямыхДоговоровService : IЗагрузкаПрямыхДоговоровService
    {
        private readonly ПрямойДоговорCustomizableImportFromExcelPresenter importPresenter;
        private readonly IСпособЗакупкиService способЗакупкиService;
        private readonly IEntityService<Поставщик> поставщикService;

        public ЗагрузкаПрямыхДоговоровService(ПрямойДоговорCustomizableImportFromExcelPresenter importPresenter,
            IСпособЗакупкиService способЗакупкиService, IEntityService<Поставщик> поставщикService)
        {
            this.importPresenter = importPresenter;
            this.способЗакупкиService = способЗакупкиService;
            this.поставщикService = поставщикService;
        }

        /// <summary>
        /// An empty list when the import is cancelled or reads nothing.
        /// </summary>
        public IList<Закупка> Загрузить(Закон закон, Заказчик заказчик)
        {
            var rows = importPresenter.ImportПрямыеДоговоры(закон);
            if (rows == null || rows.Count == 0)
            {
                return new List<Закупка>();
            }

            var способЗакупки = способЗакупкиService.GetAll()
                .Where(x => x.Закон == закон && x.ЕдинственныйПоставщикБезИзвещения())
                .OrderBy(x => x.Id)
                .FirstOrDefault();
            var всеПоставщики = поставщикService.GetAll();
            return rows.Select(x => x.ToЗакупка(заказчик, способЗакупки, всеПоставщики)).ToList();
        }
    }
}
