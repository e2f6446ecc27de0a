/*
 * Modal, disposable dialog with a nullable int Оценка, a string Почему, and question text that can
 * be set, shown or hidden.
 */
using Mirivex.UICommon;
using System;
using System.Windows.Forms;

namespace Costs.Presentation.ОценкаЛояльности
{
    public interface IОценкаЛояльностиView : IDisposable
    {
        IDataSource<int?> Оценка { get; }

        IDataSource<string> Почему { get; }

        void SetQuestionText(string текст);

        void HideQuestion();

        void ShowQuestion();

        DialogResult ShowDialog();
    }
}
