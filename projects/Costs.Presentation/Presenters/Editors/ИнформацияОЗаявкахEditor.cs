/*
 * Drives a modal editor for ИнформацияОЗаявках and keeps two parts of its view visible or hidden
 * as data changes. The constructor subscribes to the view, to both UI mappers and to three outside
 * data sources, and nearly all of these events lead to RefreshАнтидемпинговыеМеры. That method
 * asks IsНуженАнтидемпинг, which gives false unless every source is valid and
 * невозможноОпределитьКоличество is false. Otherwise it hands the decision to ЗаконHelper_44ФЗ,
 * with the procurement method, the total of the specifications and an object built from the form.
 * A separate handler shows or hides СтоимостьТоваров, and reference-info requests are passed on to
 * нссPresenter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.Validators;
using Costs.Presentation.UIMappings;
using JetBrains.Annotations;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.Security;
using Costs.Presentation.Presenters.Presenters;
using Costs.Domain.Закупки;
using System.Collections.Generic;

namespace Costs.Presentation.Presenters.Editors
{
    public class ИнформацияОЗаявкахEditor : ModalEditorPresenter<ИнформацияОЗаявках>
    {
        private readonly IView view;
        private readonly IUIMapper uiMapper;
        /// <summary>
        /// The three data sources are supplied from outside; this editor only reads them and
        /// listens for their changes.
        /// </summary>
        private readonly IDataSource<СпособЗакупки> способЗакупкиDataSource;
        private readonly IDataSource<bool> невозможноОпределитьКоличествоDataSource;
        private readonly IDataSource<ICollection<СпецификацияЗакупки>> спецификацииDataSource;
        private readonly IНССPresenter нссPresenter;
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// One view instance serves both the ИнформацияОЗаявках mapping and the
        /// ИнформацияОЕдиничнойЗаявке mapping, which is why it combines both mapping interfaces.
        /// </summary>
        public interface IView : Mirivex.UICommon.IEditorView, IИнформацияОЗаявкахMappingView, IИнформацияОЕдиничнойЗаявкеMappingView
        {
            event Action<Поставщик> УчастникSelected;
            event EventHandler<ReferenceInfoArgs> ShowReferenceInfo;

            void SetVisibleТребуютсяАнтидемпинговыеМеры(bool visible);
            void SetVisibleСтоимостьТоваров(bool visible);
        }

        /// <summary>
        /// информацияОЕдиничнойЗаявкеUiMapper is not stored; it is used only to subscribe to its
        /// change event.
        /// </summary>
        public ИнформацияОЗаявкахEditor(IView view, IUIMapper uiMapper, IDataSource<СпособЗакупки> способЗакупкиDataSource, IDataSource<bool> невозможноОпределитьКоличествоDataSource, IDataSource<ICollection<СпецификацияЗакупки>> спецификацииDataSource, ИнформацияОЕдиничнойЗаявкеUIMapper информацияОЕдиничнойЗаявкеUiMapper, IНССPresenter нссPresenter)
            : base(view, uiMapper)
        {
            this.view = view;
            // The handler reads the view's current value rather than the event arguments.
            this.view.ПроисхождениеТоваровУслуг.ValueChanged += ПроисхождениеТоваровУслугValueChanged;
            this.view.ShowReferenceInfo += ViewOnShowReferenceInfo;

            this.uiMapper = uiMapper;
            this.способЗакупкиDataSource = способЗакупкиDataSource;
            this.невозможноОпределитьКоличествоDataSource = невозможноОпределитьКоличествоDataSource;
            this.спецификацииDataSource = спецификацииDataSource;
            this.нссPresenter = нссPresenter;

            // Edits in either mapped part of the form recompute the visibility, so the flag
            // follows the whole form.
            информацияОЕдиничнойЗаявкеUiMapper.DataSourceValueChanged += (sender, args) => RefreshАнтидемпинговыеМеры();
            uiMapper.DataSourceValueChanged += (sender, args) => RefreshАнтидемпинговыеМеры();

            // The lambdas hold a reference to this presenter for as long as these sources keep
            // their subscribers.
            способЗакупкиDataSource.ValueChanged += (sender, args) => RefreshАнтидемпинговыеМеры();
            спецификацииDataSource.ValueChanged += (sender, args) => RefreshАнтидемпинговыеМеры();
            невозможноОпределитьКоличествоDataSource.ValueChanged += (sender, args) => RefreshАнтидемпинговыеМеры();
        }

        protected override ИнформацияОЗаявках CreateEntityOnAddNew()
        {
            return new ИнформацияОЗаявках();
        }

        private void ПроисхождениеТоваровУслугValueChanged(object sender, ValueEventArgs<ПроисхождениеТРУ?> e)
        {
            // Any selected origin shows СтоимостьТоваров; a null selection hides it.
            if (view.ПроисхождениеТоваровУслуг.Value.HasValue)
            {
                view.SetVisibleСтоимостьТоваров(true);
            }
            else
            {
                view.SetVisibleСтоимостьТоваров(false);
            }
        }

        private bool IsНуженАнтидемпинг()
        {
            // Any invalid source gives false, so the helper is never called with half-entered data
            // and CreateObjectFromDataSource is not reached.
            if (!uiMapper.IsDataSourceValid || !спецификацииDataSource.IsValid || !способЗакупкиDataSource.IsValid || !невозможноОпределитьКоличествоDataSource.IsValid)
                return false;

            // When the quantity cannot be determined, the flag is hidden whatever the other values
            // are.
            if (невозможноОпределитьКоличествоDataSource.Value)
                return false;

            // The total is the sum of Сумма over all specifications, for example 100 + 250 = 350.
            // The entity passed is a fresh object built from the mapper's current state, not the
            // edited entity.
            return new ЗаконHelper_44ФЗ().IsЗаявкаПобедителяККоторомуНадоПрименитьАнтидемпинговыеМеры(способЗакупкиDataSource.Value,
                спецификацииDataSource.Value.Sum(x => x.Сумма), uiMapper.CreateObjectFromDataSource<ИнформацияОЗаявках>());
        }

        private bool IsЭлектронныйАукцион()
        {
            // The null-conditional comparisons make a null Value give false rather than throw; the
            // result is true only for an auction flagged as electronic.
            return способЗакупкиDataSource.IsValid && способЗакупкиDataSource.Value?.ТипРазмещения == ТипРазмещения.Аукцион && способЗакупкиDataSource.Value?.ВЭлектроннойФорме == true;
        }

        private void RefreshАнтидемпинговыеМеры()
        {
            // Visibility is recomputed from scratch on every change, so the order of events does
            // not matter.
            view.SetVisibleТребуютсяАнтидемпинговыеМеры(IsНуженАнтидемпинг());
        }

        private void ViewOnShowReferenceInfo(object sender, ReferenceInfoArgs args)
        {
            нссPresenter.Open(args.ReferenceTag);
        }

        /// <summary>
        /// Holds two strings, a list of НедобросовестныйПоставщик found and a WasError flag.
        /// </summary>
        class ServiceResult
        {
            public string НаименованиеПоставщика { get; set; }
            public string ИннПоставщика { get; set; }
            public IList<НедобросовестныйПоставщик> Найденные { get; set; }
            public bool WasError { get; set; }
        }
    }
}
