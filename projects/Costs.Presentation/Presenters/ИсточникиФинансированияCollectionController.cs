/*
 * Collection controller for funding sources that adds the "not specified" entry to whatever the
 * service returns.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    class ИсточникиФинансированияCollectionController : EntityCollectionController<ИсточникФинансирования>
    {
        #region Constructor

        public ИсточникиФинансированияCollectionController(IEntityCollectionView view,
            IИсточникФинансированияService entityService)
            : base(view, entityService)
        {
        }

        #endregion

        #region Обзор

        protected override IList<ИсточникФинансирования> GetAllItems()
        {
            var result = base.GetAllItems();
            // Appends the `НЕ_УКАЗАН` placeholder to the service's list, so it appears last. This
            // requires the base list to be writable.
            result.Add(ИсточникФинансирования.НЕ_УКАЗАН);
            return result;
        }

        #endregion
    }
}
