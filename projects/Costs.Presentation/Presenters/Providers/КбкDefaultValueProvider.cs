/*
 * Supplies a default КБК for the selected customer. When the customer data source holds a valid
 * customer whose organisation type calls for a zero КБК, it returns that code's existing post-2016
 * entry or creates one through the service. In every other case it returns null.
 */
using System.Linq;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Providers
{
    public class КбкDefaultValueProvider : IValueProvider<КБК>
    {
        private readonly IDataSource<Заказчик> заказчикDataSource;
        private readonly IКбкService кбкEntityService;

        public КбкDefaultValueProvider(IDataSource<Заказчик> заказчикDataSource,
            IКбкService кбкEntityService)
        {
            this.заказчикDataSource = заказчикDataSource;
            this.кбкEntityService = кбкEntityService;
        }

        public КБК Value
        {
            get
            {
                if (заказчикDataSource != null 
                    && заказчикDataSource.IsValid 
                    && заказчикDataSource.Value != null 
                    && ТипОрганизацииЕИСHelper.ПодставлятьНулевойКбкВПЗиПГ(заказчикDataSource.Value))
                {
                    var кбк00 = КБК.CreateКбкСНулями();
                    if (кбк00 == null)
                    {
                        return null;
                    }

                    // Only an existing entry of type После2016 is reused; entries of other types
                    // with the same code are ignored.
                    var найденныеКбк = кбкEntityService.FindItemsByCode(кбк00.Код);
                    if (найденныеКбк != null)
                    {
                        if (найденныеКбк.Any(x => x.ТипКБК == ТипКБК.После2016))
                            return найденныеКбк.First(x => x.ТипКБК == ТипКБК.После2016);
                    }

                    // Reading Value can therefore add a record. The created КБК receives the new
                    // id, while a failed add, or one with no id, yields null.
                    var result = кбкEntityService.Add(кбк00);
                    if (!result.IsFail)
                    {
                        if (result.Id.HasValue)
                        {
                            кбк00.Id = result.Id.Value;
                            return кбк00;
                        }
                    }
                }
                return null;
            }
        }
   

    }
}
