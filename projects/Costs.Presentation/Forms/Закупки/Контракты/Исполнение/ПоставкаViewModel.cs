/*
 * Connects the delivery-document view model to its view. The presenter hands its base class a
 * mapper built over the same view, together with the callbacks and the stage flag it was given.
 * Before the view is filled, it calls FixДатаПодписания(true) on the document sub-view whenever a
 * signing date is set. New documents start with today as both Дата and ДатаПодписания. The UI
 * mapper binds the execution-information combo item directly and hands the entity's fields to a
 * nested document mapper over the document sub-view.
 */
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Domain.Контракты;
using Mirivex.Presentation.Mapping;
using System;
using System.ComponentModel;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    /// <summary>
    /// Анемичная модель представления ViewModels.Закупки.Контракты.Исполнение.ПоставкаViewModel
    /// Документ о поставке
    /// </summary>
    [Description("Документ о поставке")]
    class ПоставкаViewModel : ИИДокументViewModelBase<ДокументОПоставке, ПоставкаViewModel>
    {
       
    }
   
    class ПоставкаViewModelPresenter : ViewModelPresenterBase<ДокументОПоставке,ПоставкаViewModel>
    {
        private readonly IПоставкаViewModelView view;

       public ПоставкаViewModelPresenter(
            Func<(ИнформацияОбИсполнении информацияОбИсполнении,bool isMKB)> getИИForNewDocument,
            IПоставкаViewModelView view,
            bool многоЭтапов,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption)
            : base(view, CreateMapper(view), getИИForNewDocument,многоЭтапов, getЭтапCaption)  
        {
            this.view = view;
        }

        /// <summary>
        /// Static because it is called inside the base-constructor arguments, where instance fields
        /// such as view are not yet assigned.
        /// </summary>
        private static IUIMapper CreateMapper(IПоставкаViewModelView view)
        {
            return new ПоставкаViewModelUiMapper(view);
        }
        protected override bool BeforeFillView(ПоставкаViewModel entity)
        {
            if (entity.Entity.ДатаПодписания.HasValue)  
                view.ДокументОПоставкеView.FixДатаПодписания(true);

            return true;
        }

        protected override ДокументОПоставке CreateEntityEntityOnAddNew()
        {
            // Reading the date once keeps Дата and ДатаПодписания equal even if midnight passes
            // between the two assignments.
            var today = DateTime.Today;
            return new ДокументОПоставке {
                Дата = today,
                ДатаПодписания = today,
               
            };
        }
    }

    class ПоставкаViewModelUiMapper : UIMapper<ПоставкаViewModel>
    {
        private readonly IПоставкаViewModelView _view;

        public ПоставкаViewModelUiMapper(IПоставкаViewModelView view)
        {
            _view = view;
        }

        protected override void AddBindings()
        {
            Bind(x => x.ИнформацияОбИсполненииComboItem, _view.ИнформацияОбИсполнении);
            // The entity's own fields are mapped by a separate mapper bound to the document
            // sub-view rather than by bindings here.
            ComponentBind(x => x.Entity, new ДокументОПоставкеUIMapper(_view.ДокументОПоставкеView));
         }
    }
}
