/*
 * Disposable modal dialog shaped like IОценкаЛояльностиView, with a string Предложение in place of
 * Почему.
 */
using Mirivex.UICommon;
using System;
using System.Windows.Forms;

namespace Costs.Presentation.ОценкаЭЭ
{
    public interface IОценкаЭЭView : IDisposable
    {
        IDataSource<int?> Оценка { get; }

        IDataSource<string> Предложение { get; }

        void SetQuestionText(string текст);

        void HideQuestion();

        void ShowQuestion();

        DialogResult ShowDialog();
    }
}
