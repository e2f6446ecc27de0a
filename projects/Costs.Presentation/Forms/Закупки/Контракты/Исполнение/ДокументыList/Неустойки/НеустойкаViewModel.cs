/*
 * Penalty document view model; all behaviour comes from the generic document base, and the
 * Description attribute gives its label.
 */
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.Контракты;
using Mirivex.UICommon;
using System.ComponentModel;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Неустойки
{
    [Description( "Неустойка" )]
    class НеустойкаViewModel : ИИДокументViewModelBase<Неустойка, НеустойкаViewModel>
    {
    }
}
