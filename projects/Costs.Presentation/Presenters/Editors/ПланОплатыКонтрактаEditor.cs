/*
 * Drives a modal editor for one ПланОплатыКонтракта payment line and tracks how much of the
 * contract still has to be planned. The remainder is the amount from нужноЗапланироватьProvider
 * minus the СуммаВРублях of every other plan in планыОплатКонтракта. In Add mode the sum field is
 * pre-filled with that remainder and the year with the current year, and each edit of the sum
 * shows what would remain. Example: 1000 to plan and other plans of 300 and 200 pre-fill 500, and
 * typing 450 shows 50. Changes to КБК update the target article, and under ФЗ_94 a missing КБК
 * adds a validation warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ПланыОплат;
using Costs.Presentation.UIMappings;
using JetBrains.Annotations;
using NLog;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Forms.Закупки;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr.Standard;
using Mirivex.Presentation.ListPresenters;

namespace Costs.Presentation.Presenters.Editors
{
    public class ПланОплатыКонтрактаEditor : ModalEditorPresenter<ПланОплатыКонтракта>
    {
        private readonly IПланОплатыКонтрактаEditView view;
        private readonly Func<Закон> законProvider;
        private readonly IЭтапыВКонтрактеProvider этапыProvider;
        /// <summary>
        /// Called on every fill of the view, so the КодПоступления visibility follows its current
        /// answer.
        /// </summary>
        private readonly Func<bool> кодПоступленияVisibleProvider;

        public ПланОплатыКонтрактаEditor(IПланОплатыКонтрактаEditView view, IUIMapper uiMapper, Func<decimal?> нужноЗапланироватьProvider, 
            IDataSource<ICollection<ПланОплатыКонтракта>> планыОплатКонтракта, Func<Закон> законProvider, IЭтапыВКонтрактеProvider этапыProvider,
            Func<bool> кодПоступленияVisibleProvider) : base(view, uiMapper)
        {
            this.view = view;
            this.нужноЗапланироватьProvider = нужноЗапланироватьProvider;
            this.планыОплатКонтракта = планыОплатКонтракта;
            this.законProvider = законProvider;
            this.этапыProvider = этапыProvider;
            this.кодПоступленияVisibleProvider = кодПоступленияVisibleProvider;
            // заполнить остаток при изменении суммы в оплате
            view.СуммаВРублях.ValueChanged += (s, e) => СуммаВРубляхOnValueChanged(e);
            // ValueSet is handled as well as ValueChanged, reading the value through the sender,
            // so the target article is refreshed in both cases.
            view.КБК.ValueChanged += (s, e) => КБКValueChanged(e.ValueState.Value);
            view.КБК.ValueSet += (s, e) => КБКValueChanged(((IValueProvider<КБК>)s).Value);
        }

        protected override ПланОплатыКонтракта CreateEntityOnAddNew()
        {
            return new ПланОплатыКонтракта();
        }

        protected override bool BeforeFormShown(ПланОплатыКонтракта планОплаты)
        {
            // Defaults are applied only when adding; an edited plan keeps its stored sum and year.
            if (Mode == EditorMode.Add)
            {
                var нужноЗапланировать = GetОсталосьЗапланироватьВЭтойОплате();
                // When nothing is to be planned (null), the sum field is left unchanged.
                if (нужноЗапланировать.HasValue)
                    view.СуммаВРублях.Value = нужноЗапланировать.Value;

                view.Год.Value = DateTime.Today.Year;
            }

            view.InitРасчетНДС();

            var этапы = этапыProvider.GetЭтапы()?.ToArray();
            // A stage is preselected only when there is exactly one and it is valid; with none,
            // several or one invalid stage, ЭтапKey is not set.
            if (этапы != null && этапы.Length == 1 && этапы[0].IsValid())
            {
                view.ЭтапKey.Value = new ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey {EndDate = этапы[0].EndDate, StartDate = этапы[0].StartDate};
            }

            return true;
        }

        private void СуммаВРубляхOnValueChanged(ValueEventArgs<decimal> valueEventArgs)
        {
            decimal? остаток = null;
            // If the typed sum is invalid, or the remainder is unknown, the view is given null
            // instead of a number.
            if (valueEventArgs.ValueState.IsValid)
            {
                остаток = GetОсталосьЗапланироватьВЭтойОплате();
                if (остаток != null)
                    остаток = остаток - valueEventArgs.ValueState.Value;
            }
            view.UpdateОсталосьЗапланировать(остаток);
        }

        private void КБКValueChanged(КБК кбк)
        {
            // A null КБК leaves the target article as it was.
            if(кбк != null)
                view.UpdateTargetArticle(кбк.TargetArticleOrNull);
        }

        protected override bool BeforeFillView(ПланОплатыКонтракта entity)
        {
            // The base step runs first, then КБК is always shown. The method returns true whatever
            // the base step returned.
            base.BeforeFillView(entity);
            
            view.SetКБКVisible(true);
            view.SetКодПоступленияVisible(кодПоступленияVisibleProvider());
            return true;
        }

        private decimal? GetОсталосьЗапланироватьВЭтойОплате()
        {
            decimal? нужноЗапланировать = null;
            var планируем = нужноЗапланироватьProvider();
            if (планируем != null)
            {
                // Plans equal to the edited object are skipped, so an existing plan under edit is
                // not counted against its own remainder.
                var уже = планыОплатКонтракта.Value.Where(x => !x.Equals(GetEditedObject())).Sum(x => x.СуммаВРублях);
                нужноЗапланировать = планируем - уже;
            }
            return нужноЗапланировать;
        }
        private readonly Func<decimal?> нужноЗапланироватьProvider;
        private readonly IDataSource<ICollection<ПланОплатыКонтракта>> планыОплатКонтракта;

        protected override Mirivex.Clr.Standard.ValidationResult ExtraValidation(ПланОплатыКонтракта entity)
        {
            var validationResult = base.ExtraValidation(entity);
            // Under ФЗ_94 a missing КБК is only a warning, so the plan can still be saved; under
            // other laws it is not checked here.
            if (законProvider() == Закон.ФЗ_94 && entity.КБК == null)
                validationResult.AddWarning("КБК должен быть указан");
            return validationResult;
        }
    }
}
