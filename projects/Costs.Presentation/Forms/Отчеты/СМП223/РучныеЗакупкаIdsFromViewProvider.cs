/*
 * Collects the ЗакупкаId of every item selected in the view's controls for those
 * ПоказательОтчетаСМП223 values where НетИнформацииЭЭ holds, so the result follows the view's
 * selection at call time.
 */
namespace Costs.Presentation.Forms.Отчеты.СМП223 {
    using System.Collections.Generic;
    using System.Linq;
    using Costs.Presentation.Presenters;
    using Costs.Presentation.View.ListControls;
    using Costs.Tools.Core;
    using Mirivex.Clr.Standard;

    internal class РучныеЗакупкаIdsFromViewProvider : IЗакупкаIdsFromViewProvider {
        private ICustomОтчетСМП223View _view;
        private IEnumerable<ПоказательОтчетаСМП223> _ручныеПоказателиОтчетаСМП223;

        public РучныеЗакупкаIdsFromViewProvider(ICustomОтчетСМП223View view) {
            _view = view;
            // Where is deferred, so this filter runs again each time GetЗакупкаIds enumerates it.
            _ручныеПоказателиОтчетаСМП223 = EnumHelper<ПоказательОтчетаСМП223>.GetValues().Where(c => c.НетИнформацииЭЭ());
        }

        public List<int> GetЗакупкаIds() {
            // Ids from different controls are joined into one list, and duplicates are kept.
            return _ручныеПоказателиОтчетаСМП223.Select(c => _view.GetПоказательControl(c)).
                SelectMany(c => c.GetSelection()).Select(c => c.ЗакупкаId).ToList();
        }
    }
}
