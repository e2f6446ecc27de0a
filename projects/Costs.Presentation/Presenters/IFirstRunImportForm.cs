/*
 * Internal form for the first-run import: it shows the заказчик name, status text and progress,
 * and is told when loading completes.
 */
using System;
using Costs.Domain;
using Costs.Infrastructure;
using Mirivex.UICommon;
using System.Windows.Forms;

namespace Costs.Presentation.Presenters
{
    internal interface IFirstRunImportForm : IView
    {
        void SetЗаказчикInfo(string наименование);
        void OnLoadCompleted();
        void ShowStatus(string message);
        void SetProgress(int value);

        event EventHandler Shown;
    }
}
