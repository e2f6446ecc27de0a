/*
 * Provides the generic entity API for expenditure categories, with a uniqueness validator built in
 * the constructor and handed to the base class.
 */
using System.Web.Http;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    /// <summary>
    /// Api для категорий расходов
    /// </summary>
    [RoutePrefix("api/ExpenditureCategories")]
    public class ExpenditureCategoriesController : EntityController<КатегорияРасходов>
    {
        /// <summary>
        /// The validator gets the repository to check against and two key selectors, name and
        /// parent category. The false argument is passed through as it stands.
        /// </summary>
        public ExpenditureCategoriesController(IUnitOfWorkFactory uow,
            IRepository<КатегорияРасходов> repository,
            ILog log)
            : base(uow, repository, new УникальностьValidator<КатегорияРасходов>(
                repository,
                false,
                x => x.Наименование, x => x.СтаршаяКатегория), log)
        {
        }
    }
}
