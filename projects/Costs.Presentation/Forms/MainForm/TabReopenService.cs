/*
 * Saves the ids of open ЗакупкаEditor tabs into client settings and reopens them at startup. Each
 * PresenterListChanged event from the FormManager rewrites ЗакупкиIds. The event is ignored while
 * tabs are being reopened, while initializing, or while MDI closing is under way, so those bulk
 * changes do not overwrite the saved list. Saving and reopening both do nothing when
 * ОтключитьВосстановлениеВкладокПриЗапуске is set.
 */
using System;
using System.Linq;
using Costs.Controls;
using Costs.Presentation.Forms.FormManagers;
using Costs.Presentation.Presenters.Editors;

namespace Costs.Presentation.Forms.MainForm
{
    class TabReopenService
    {
        private FormManager _formManager;
        private readonly IClientSettings _clientSettings;
        private bool _closing;
        private bool _reopening;
        private bool _initializing;

        public TabReopenService(FormManager formManager, IClientSettings clientSettings)
        {
            _formManager = formManager;
            _clientSettings = clientSettings;
            _formManager.PresenterListChanged += _formManager_PresenterListChanged;
        }

        public void ReopenTabs()
        {
            // The flag is set before the early returns and cleared in finally. Any list change
            // raised while tabs open is therefore not saved in the middle of the loop.
            _reopening = true;
            try
            {
                if(_clientSettings.ОтключитьВосстановлениеВкладокПриЗапуске)
                {
                    return;
                }
                if (_clientSettings.ЗакупкиIds == null || !_clientSettings.ЗакупкиIds.Any())
                {
                    return;
                }

                foreach (int zakId in _clientSettings.ЗакупкиIds)
                {
                    _formManager.TryOpen(
                        new EntityIdOpenArgs(zakId, typeof(Domain.Закупки.Закупка)));
                }

            }
            finally
            {
                _reopening = false;
            }
        }

        public void MdiClosingStarted()
        {
            _closing = true;
        }

        public void MdiClosingCanceled()
        {
            // Closing was canceled, and changes made during closing were skipped, so the tabs that
            // remain are saved now.
            _closing = false;
            SaveTabs();
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
        }

        void _formManager_PresenterListChanged(object sender, EventArgs e)
        {
            if (_closing || _reopening || _initializing)
            {
                return;
            }
            
            SaveTabs();
        }

        private bool SaveTabs()
        {
            if (_clientSettings.ОтключитьВосстановлениеВкладокПриЗапуске)
            {
                return false;
            }
            // Editors with ids 5, 0, 5, 7 yield {5, 7}: zero ids are dropped and duplicates are
            // removed.
            var ids = _formManager.GetPresenters()
                .OfType<ЗакупкаEditor>()
                .Select(x => x.EditedEntityId)
                .Where(x => x != 0).Distinct().ToArray();
            _clientSettings.ЗакупкиIds = ids;
            return true;
        }
    }

}
