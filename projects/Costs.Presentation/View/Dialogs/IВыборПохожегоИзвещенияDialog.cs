/*
 * A disposable dialog filled with search result items and a reference Закупка and shown modally.
 * The chosen Закупка is then read back from Result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Costs.Presentation.View.Dialogs
{
    public interface IВыборПохожегоИзвещенияDialog : IDisposable
    {
        Domain.Закупки.Закупка Result { get; }

        void Fill(
            IEnumerable<Domain.ПГ.ПоискПохожегоИзвещенияResultItem> items,
            Domain.Закупки.Закупка извещениеИзПозиции);

        DialogResult ShowDialog();
    }
}
