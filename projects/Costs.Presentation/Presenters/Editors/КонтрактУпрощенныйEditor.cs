/*
 * Serves as the entity data source for a simplified Контракт editor and opens the dialog for a
 * supplier within a contract. EditПоставщик builds a new ПоставщикВКонтрактеEditView on each call,
 * initialises it with the stored UI factory and returns the edited value with the dialog's OK
 * flag. FormatПоставщик turns a supplier into display text.
 */
using Costs.Domain.ПланыОплат;
using JetBrains.Annotations;
using NLog;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Presentation.Properties;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using Costs.Forms.Закупки;
using Mirivex.Clr.Standard;
using Mirivex.Presentation.ListPresenters;
using System.Windows.Forms;

namespace Costs.Presentation.Presenters.Editors
{
    public class КонтрактУпрощенныйEditor : EntityDataSource<Контракт>
    {
        private readonly IКонтрактУпрощенныйEditorView view;

        /// <summary>
        /// The factory is passed to every supplier dialog this class opens.
        /// </summary>
        private IUIFactory ui;
        public КонтрактУпрощенныйEditor(IUIFactory ui, IКонтрактУпрощенныйEditorView view, IUIMapper uiMapper, IObservableValueProvider<bool> entityActivator)
            : base(uiMapper, entityActivator)
        {
            this.ui = ui;
            this.view = view;
        }

        internal (ПоставщикВКонтракте ПоставщикВКонтракте, bool) EditПоставщик(ПоставщикВКонтракте o)
        {
            var ontrolView = new ПоставщикВКонтрактеEditView();
            // Init must run before Edit so the dialog has its UI factory when it builds its
            // controls.
            ontrolView.Init(ui);
            var (ПоставщикВКонтракте, Ok) = ontrolView.Edit(o);
            return (ПоставщикВКонтракте, Ok);
        }

        internal string FormatПоставщик(ПоставщикВКонтракте o)
        {
            // A null supplier formats as null rather than throwing on ToString.
            if (o == null) return null;
            return o.ToString();
        }
    }
}
