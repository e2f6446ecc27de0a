/*
 * Presents a modal editor for one purchase payment plan and keeps the view's "remaining to plan"
 * amount current. The amount is recalculated when the form is shown and again whenever the
 * per-period amounts in the view change. For a new plan it also fills in a default year and an
 * empty amount list, and it preselects the execution stage when exactly one valid stage exists.
 * Validation adds a warning when the law is ФЗ_44 and no КБК is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Domain;
using Costs.Domain.ПланыОплат;
using Costs.Presentation.Forms.Закупки.Извещения;
using Costs.Presentation.UIMappings;

namespace Costs.Presentation.Presenters.Editors
{
    public class ПланОплатыЗакупкиEditor : ModalEditorPresenter<ПланОплатыЗакупки>
    {
        private readonly IПланОплатыЗакупкиEditView view;
        private readonly Func<decimal?> общаяСуммаProvider;
        private readonly Func<Закон> законProvider;
        private readonly IЭтапыProvider этапыProvider;
        /// <summary>
        /// Holds every payment plan of the purchase; the remaining-amount calculation reads it, so
        /// it must be assigned before the form is shown.
        /// </summary>
        public IDataSource<ICollection<ПланОплатыЗакупки>> ПланыОплатыDataSource { get; set; }

        public ПланОплатыЗакупкиEditor(IПланОплатыЗакупкиEditView view, IUIMapper uiMapper, Func<decimal?> общаяСуммаProvider, Func<Закон> законProvider, bool этапИсполненияVisible, IЭтапыProvider этапыProvider)
            : base(view, uiMapper)
        {
            this.view = view;
            this.общаяСуммаProvider = общаяСуммаProvider;
            this.законProvider = законProvider;
            this.этапыProvider = этапыProvider;
            view.SetЭтапVisible(этапИсполненияVisible);
            // Subscribing here means every edit of the period amounts refreshes the remaining
            // amount.
            view.СуммыПоПериодам.ValueChanged += СуммыListDataSourceOnValueChanged;
        }

        protected override ПланОплатыЗакупки CreateEntityOnAddNew()
        {
            return new ПланОплатыЗакупки();
        }

        protected override bool BeforeFormShown(ПланОплатыЗакупки планОплаты)
        {
            // Defaults are applied only when a brand-new plan is being added, not when an existing
            // one is edited.
            if (Mode == EditorMode.Add && AddMode == EditorAddMode.Add)
            {
                view.Год.Value = DateTime.Today.Year;
                view.СуммыПоПериодам.Value = new List<ЭлементЛимита>();
            }

            view.SetКБКVisible(true);

            RefreshОсталосьЗапланировать();

            // A stage is preselected only when the provider returns exactly one stage and that
            // stage is valid; with none or several, the field is left as it is.
            var этапы = этапыProvider.GetЭтапы()?.ToArray();
            if (этапы != null && этапы.Length == 1 && этапы[0].IsValid())
            {
                view.ЭтапCode.Value = этапы[0].ToCode();
            }
            return true;
        }

        private void СуммыListDataSourceOnValueChanged(object sender, Mirivex.UICommon.ValueEventArgs<ICollection<ЭлементЛимита>> valueEventArgs)
        {
            RefreshОсталосьЗапланировать();
        }

        /// <summary>
        /// Computes the purchase total minus all plans' totals, adds back the edited plan's stored
        /// total, and subtracts the amounts now in the view. For example, total 1000, plans summing
        /// to 600 including this plan's 200, and period amounts 150 and 100 give 1000 − 600 + 200 −
        /// 250 = 350. With no total, the view shows no remaining amount.
        /// </summary>
        private void RefreshОсталосьЗапланировать()
        {
           var общаяСумма = общаяСуммаProvider();
            if (общаяСумма == null)
            {
                view.SetОсталосьЗапланироватьНаСумму(null);
                return;
            }

            var планыОплаты = new List<ПланОплатыЗакупки>(ПланыОплатыDataSource.Value);
            var планОплаты = GetEditedObject();
            // The edited plan's stored total is added back so the view's current period amounts
            // take its place instead of being counted twice.
            var осталосьЗапланировать = общаяСумма.Value - планыОплаты.Sum(x => x.ОбщаяСумма) + планОплаты.ОбщаяСумма;
            foreach (var эл in view.СуммыПоПериодам.Value.WithEnumerable())
            {
                осталосьЗапланировать -= эл.Сумма;
            }
            view.SetОсталосьЗапланироватьНаСумму(осталосьЗапланировать);
        }

        protected override ValidationResult ExtraValidation(ПланОплатыЗакупки entity)
        {
            var validationResult = base.ExtraValidation(entity);
            // A missing КБК under ФЗ_44 is only a warning, so it does not count as an error.
            if (законProvider() == Закон.ФЗ_44 && entity.КБК == null)
            {
                validationResult.AddWarning("КБК должен быть указан");
            }
            return validationResult;
        }
    }
}
