/*
 * Presenter for a penalty view model. The constructor hands its view to the base presenter twice:
 * once as the view, and once wrapped in a UI mapper built from that same view. It also passes the
 * callback that supplies execution info for a new document, the multi-stage flag and the
 * stage-caption callback. New entities start with a nested accrual document.
 */
using Costs.Domain.Контракты.Исполнение;
using System;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Неустойки;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Неустойки;
using JetBrains.Annotations;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    internal class НеустойкаViewModelPresenter : ViewModelPresenterBase<Неустойка, НеустойкаViewModel>
    {
	    public НеустойкаViewModelPresenter(НеустойкаViewModelView view, Func<(ИнформацияОбИсполнении ии, bool needFirst)> getИИForNewDocument, bool многоЭтапов, Func<ИнформацияОбИсполнении, string> getЭтапCaption)
            : base(view, CreateMapper(view), getИИForNewDocument, многоЭтапов, getЭтапCaption)
        {}

        /// <summary>
        /// Static because it runs inside the base-constructor call, where instance members are not
        /// yet usable.
        /// </summary>
        private static IUIMapper CreateMapper(IНеустойкаViewModelView view)
        {
            return new НеустойкаViewModelUiMapper(view);
        }

        /// <summary>
        /// A new penalty always gets an accrual and a document dated today, so the nested objects
        /// are never null when it is added.
        /// </summary>
        protected override Неустойка CreateEntityEntityOnAddNew()
        {
            return new Неустойка { Начисление = new НачислениеНеустойки { ДокументОНеустойке = new Domain.Контракты.Исполнение.ДокументОНеустойке { DocumentDate = DateTime.Today } } };
        }
    }
}
