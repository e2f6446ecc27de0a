/*
 * Internal modal dialog for the mass-edit parameters. On top of the mapping view's bindable fields
 * it adds OK and Cancel events, Exit with a DialogResult, Setup with all position pairs, and a
 * switch for the OK button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JetBrains.Annotations;
using Costs.Domain.ПГ20;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    interface IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsEditView
        : IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsMappingView, IDisposable
    {
        event EventHandler OKClick;

        event EventHandler CancelClick;

        void Exit(DialogResult dialogResult);

        DialogResult ShowDialog();

        void Setup(IList<ПозицияПланаГрафикаЗакупокPair> всеПозиции);

        void SetOKButtonEnabled(bool enabled);
    }
}
