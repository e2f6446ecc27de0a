/*
 * Disposable modal editor for a pair of plan positions, set up with one ЭЭ and one ЕИС position,
 * with OK/Cancel events and Exit.
 */
using System;
using System.Windows.Forms;
using Costs.Domain.ПГ20;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    public interface IПозицияПланаГрафикаЗакупокPairEditView
        : IПозицияПланаГрафикаЗакупокPairMappingView, IDisposable
    {
        void Setup(ПозицияПланаГрафикаЗакупок позицияЭЭ, ПозицияПланаГрафикаЗакупок позицияЕИС);

        event EventHandler OKClick;

        event EventHandler CancelClick;

        void Exit(DialogResult dialogResult);

        DialogResult ShowDialog();
    }
}
