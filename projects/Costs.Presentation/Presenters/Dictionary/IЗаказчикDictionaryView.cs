/*
 * Dictionary view for заказчики that can restore its state, warn that the last заказчик cannot be
 * deleted, and receive a License.
 */
using Costs.Domain;
using Costs.Licensing;
using Costs.Presentation.View;
using Mirivex.Clr;
using Mirivex.UICommon;
using System.Collections.Generic;

namespace Costs.Presentation.Presenters.Dictionary
{
    public interface IЗаказчикDictionaryView : IDictionaryView, IRestorableObject
    {
        void ПредупредитьОНевозможностиУдаленияПоследнегоЗаказчика();
        void SetLicense(License license);
    }
}
