/*
 * Backs the dialog for sending a correction of contract details to the EIS. OK closes the dialog
 * only if the UI mapper accepts the entered data. After that, GetИсправлениеСведенийКонтракта
 * reads the form back into a new correction object through the same mapper.
 */
using Costs.Domain;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракт.ОтправкаИсправленияПредставителем
{
    internal class ОтправкаИсправленияКонтрактаВЕисPresenter
    {
        private IОтправкаИсправленияКонтрактаВЕисView view;
        private ОтправкаИсправленияКонтрактаВЕисUIMapper измененияUIMapper;

        public ОтправкаИсправленияКонтрактаВЕисPresenter(IОтправкаИсправленияКонтрактаВЕисView view)
        {
            this.view = view;
            view.OkClicked += OkClicked;
            измененияUIMapper = new ОтправкаИсправленияКонтрактаВЕисUIMapper(view);
        }

        /// <summary>
        /// Each call creates a fresh object filled from the current view values.
        /// </summary>
        public ИсправлениеСведенийКонтракта GetИсправлениеСведенийКонтракта()
        {
            ИсправлениеСведенийКонтракта исправлениеСведенийКонтракта = new ИсправлениеСведенийКонтракта();
            измененияUIMapper.FillObject(исправлениеСведенийКонтракта);
            return исправлениеСведенийКонтракта;
        }

        private void OkClicked()
        {
            if (!Validate()) { return; }
            view.CloseDialogView();
        }

        /// <summary>
        /// Shows the mapper's validation messages and keeps the dialog open when the data is
        /// invalid. Being virtual, subclasses can add further checks.
        /// </summary>
        protected virtual bool Validate()
        {
            if (!измененияUIMapper.IsDataSourceValid)
            {
                измененияUIMapper.ShowUserValidationResult();
                return false;
            }
            return true;
        }
    }
}
