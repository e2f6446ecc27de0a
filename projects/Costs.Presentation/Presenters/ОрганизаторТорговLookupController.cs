/*
 * Lookup data source for trade organisers that lists every entity returned by the given service.
 */
using Costs.Domain;
using Costs.Domain.Interfaces;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Presenters
{
    public class ОрганизаторТорговLookupController : LookupEditDataSource<ОрганизаторТоргов>
    {
        #region Constructor

        /// <summary>
        /// Adds only the wiring: the item list is re-read from the service through the lambda
        /// passed to the base.
        /// </summary>
        public ОрганизаторТорговLookupController(
            IEntityService<ОрганизаторТоргов> entityService,
            ILookupView<ОрганизаторТоргов> lookupView,
            Func<IDictionaryPresenter<ОрганизаторТоргов>> dictionaryProvider)
            : base(() => entityService.GetAll(), lookupView, dictionaryProvider)
        {
        }

        #endregion
    }
}
