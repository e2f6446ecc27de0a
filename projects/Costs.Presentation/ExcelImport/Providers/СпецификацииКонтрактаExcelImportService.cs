/*
 * Exposes a data source of contract specifications as an import service. GetAll returns a copy of
 * the current collection, and Add writes into the live collection.
 */
using Costs.Domain.Контракты;
using Costs.Tools.ExcelImport;
using JetBrains.Annotations;
using Mirivex.UICommon;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.ExcelImport.Providers
{
    [UsedImplicitly]
    public class СпецификацииКонтрактаExcelImportService : IService<СпецификацияКонтракта>
    {
        private readonly IDataSource<ICollection<СпецификацияКонтракта>> спецификацииКонтрактаDataSource;
        public СпецификацииКонтрактаExcelImportService(IDataSource<ICollection<СпецификацияКонтракта>> спецификацииКонтрактаDataSource)
        {
            this.спецификацииКонтрактаDataSource = спецификацииКонтрактаDataSource;
        }

        public IList<СпецификацияКонтракта> GetAll()
        {
            // ToList builds a new list, so adding to the returned list does not change the data
            // source.
            return спецификацииКонтрактаDataSource.Value.ToList();
        }

        public void Add(СпецификацияКонтракта value)
        {
            спецификацииКонтрактаDataSource.Value.Add(value);
        }
    }
}
