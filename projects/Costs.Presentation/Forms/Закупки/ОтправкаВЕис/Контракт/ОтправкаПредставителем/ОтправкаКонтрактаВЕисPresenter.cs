/*
 * Shows the dialog for sending a contract to the EIS and turns its outcome into a result holding
 * the files the user selected. Validation here always passes, so OK always closes the dialog.
 */
using Costs.Presentation.Presenters.ОтправкаНаООС;
using Costs.Domain.Контракты;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракт.ОтправкаПредставителем
{
    internal class ОтправкаКонтрактаВЕисPresenter
    {
        private IОтправкаКонтрактаВЕисView view;

        public ОтправкаКонтрактаВЕисPresenter(IОтправкаКонтрактаВЕисView view)
        {
            this.view = view;
            view.OkClicked += OkClicked;
        }

        private void OkClicked()
        {
            if (!Validate()) { return; }
            view.CloseDialogView();
        }

        /// <summary>
        /// Always returns true in this class. Subclasses can override it to block closing.
        /// </summary>
        protected virtual bool Validate()
        {
            return true;
        }

        /// <summary>
        /// A true dialog result is treated as confirmation and the view's selected files are taken.
        /// Any other outcome yields Cancel = true with Files left null.
        /// </summary>
        public ОтправкаКонтрактаFormResult ShowView(IEnumerable<ПрикрепленныйФайлВЗакупке> allFiles)
        {
            bool showResult = view.ShowDialogView();
            if (showResult)
            {
                return new ОтправкаКонтрактаFormResult
                {
                    Cancel = false,
                    Files = view.GetSelectedFiles()
                };
            }
            else
            {
                return new ОтправкаКонтрактаFormResult
                {
                    Cancel = true
                };
            }
        }
    }

    /// <summary>
    /// Callers should check Cancel before reading Files, since a cancelled result carries no file
    /// collection.
    /// </summary>
    public class ОтправкаКонтрактаFormResult
    {
        public ICollection<ПрикрепленныйФайлВЗакупке> Files { get; set; }
        public ИнформацияОбИзмененииКонтракта Info { get; set; }
        public bool Cancel { get; set; }
    }
}
