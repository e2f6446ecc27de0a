/*
 * Drives a combo of ОКПД2 codes that refine a КТРУ item. Update looks up the КТРУ for the getter's
 * code and fills the combo with the ОКПД2 classifications chosen by КТРУHelper. It shows the combo
 * only when that КТРУ lists an ОКПД2 code besides its own. The chosen code is exposed as a string
 * data source that maps to and from УточнениеОкпдVm, whose Obsolete flag marks codes missing from
 * the actual ОКПД2 dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Shared.УточненияОкпд2ДляКтру
{
    internal class УточнениеОкпд2Manager
    {
        private Func<bool> _getУточнениеОКПД2Visible;
        private readonly Action<bool> _setУточнениеОКПД2Visible;
        private readonly IОкпд2Service _окпд2Service;
        private readonly IПоискКТРУService _поискКтруService;
        private readonly Func<string> _getКтруCode;
        private readonly Func<bool> _толькоАктуальныеОкпд2;

        public УточнениеОкпд2Manager(ComboBoxEdit comboBoxEditУточнениеОКПД2,
            Func<bool> getУточнениеОКПД2Visible,
            Action<bool> setУточнениеОКПД2Visible,
            IОкпд2Service окпд2Service,
            СпособЗакупки способЗакупки,
            ОснованиеЗаключенияКонтрактаЕП? основаниеЕп,
            IПоискКТРУService поискКтруService,
            Func<string> getКтруCode,
            Func<bool> толькоАктуальныеОкпд2)
        {
            _getУточнениеОКПД2Visible = getУточнениеОКПД2Visible;
            _setУточнениеОКПД2Visible = setУточнениеОКПД2Visible;
            _окпд2Service = окпд2Service;
            _поискКтруService = поискКтруService;
            _getКтруCode = getКтруCode;
            _толькоАктуальныеОкпд2 = толькоАктуальныеОкпд2;
            УточнениеОКПД2DataSource = new ComboDataSource<УточнениеОкпдVm>(comboBoxEditУточнениеОКПД2);
            УточнениеОКПД2DataSource.NotNull();

            // Visibility is read through the stored delegate each time it is evaluated, so it
            // follows the value set by later Update calls.
            УточнениеОКПД2DataSource.SetVisibilityInfo(() => _getУточнениеОКПД2Visible());
            УточнениеОКПД2DataSource.ValueSet += (s, e) =>
            {
            };
            // The adapter maps a view model to its code, with null staying null. It maps a code to
            // a fresh view model, and a null or empty code gives null.
            УточнениеОКПД2DataSourceAdapter =
                new DataSourceAdapter<УточнениеОкпдVm, string>(УточнениеОКПД2DataSource,
                        vm => vm?.ОКПД2,
                        s => CreateУточнениеОкпд2Vm(s));
        }

        public IDataSource<string> DataSource
        {
            get { return УточнениеОКПД2DataSourceAdapter; }
        }
        private DataSourceAdapter<УточнениеОкпдVm, string> УточнениеОКПД2DataSourceAdapter { get; set; }
        private ComboDataSource<УточнениеОкпдVm> УточнениеОКПД2DataSource { get; set; }

        public void Update()
        {
            // If no КТРУ is found, the combo is hidden and its items are left as they were.
            var ктру = _поискКтруService.LookupКтруWoChars(_getКтруCode());
            if (ктру != null)
            {
                IEnumerable<string> классификацииКТРУ;
                string окпдВСпецификации;
                КТРУHelper.ПолучитьУточнениеОКПД2(ктру, _окпд2Service, _толькоАктуальныеОкпд2(),
                    out классификацииКТРУ, out окпдВСпецификации);

                // загружаем в ком-бокс классификации в любом случае.
                // даже если не видны (меняется на лету).
                FillУточнениеОКПД2(классификацииКТРУ, окпдВСпецификации);

                // Visible when at least one ОКПД2 classification differs from the КТРУ's own
                // КодОКПД. With own code "A", classifications "A" and "B" show the combo, while
                // "A" alone hides it.
                _setУточнениеОКПД2Visible(ктру?.Классификации?.Where(x => x.IsОКПД2() && x.Код != ктру.КодОКПД).Select(x => x.Код).Count() > 0);
            }
            else
            {
                _setУточнениеОКПД2Visible(false);
            }
        }

        private void FillУточнениеОКПД2(IEnumerable<string> классификацииКТРУ, string кодОкпд)
        {
            // обновляем список вариантов ОКПД2 у комбо-бокса со списком.
            var tempValue = УточнениеОКПД2DataSource.GetInnerValue();
            // The previous selection was read before Items is replaced. A selection that was empty
            // or is absent from the new list is written back through DataSource, where an empty
            // code becomes null and any other code is rebuilt with a fresh Obsolete flag. A code
            // still in the list is left untouched.
            УточнениеОКПД2DataSource.Items = классификацииКТРУ.Select(s => CreateУточнениеОкпд2Vm(s));

            var tempОкпд = tempValue?.ОКПД2;
            if (string.IsNullOrEmpty(tempОкпд) || !классификацииКТРУ.Contains(tempОкпд))
            {
                ((IObservableValueSource<string>)DataSource).Value = tempОкпд;
            }
        }

        private УточнениеОкпдVm CreateУточнениеОкпд2Vm(string окпд2)
        {
            if (string.IsNullOrEmpty(окпд2)) return null;
            // Obsolete is set when the code is absent from the actual dictionary; ToString then
            // appends " исключен".
            return new УточнениеОкпдVm { ОКПД2 = окпд2, Obsolete = !_окпд2Service.Actual.Contains(окпд2) };
        }
    }

    class УточнениеОкпдVm
    {
        public string ОКПД2 { get; set; }

        public bool Obsolete { get; set; }

        public override string ToString()
        {
            return Obsolete ? ОКПД2 + " исключен" : ОКПД2;
        }

        /// <summary>
        /// Hash and Equals use only ОКПД2, so a selected view model matches a combo item with the
        /// same code regardless of its Obsolete flag.
        /// </summary>
        public override int GetHashCode()
        {
            return ОКПД2?.GetHashCode() ?? 0;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            if (obj == null)
                return false;
            return Equals(((УточнениеОкпдVm)obj).ОКПД2, ОКПД2);
        }
    }
}
