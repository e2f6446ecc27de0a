/*
 * Shows the spec-matching dialog for the given list and wraps the outcome in an
 * УстановкаСоответствияResult. Run passes the list to the view and waits on ShowDialogView. On
 * confirmation it reads the view's result list; on cancel it returns only the Cancel flag.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Costs.Controls;
using System;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты
{
    public class СоответствиеСпецификацийPresenter
    {
        private readonly IСоответствиеСпецификацийView view;
        private readonly IMessageView messageView;

        public СоответствиеСпецификацийPresenter(IСоответствиеСпецификацийView view, IMessageView messageView)
        {
            this.view = view;
            this.messageView = messageView;
            this.view.ОшибкаПриНажатииГотово += View_ОшибкаПриНажатииГотово;
        }

        private void View_ОшибкаПриНажатииГотово(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The boolean from ShowDialogView picks the branch. On false, ResultList is not assigned,
        /// so callers should check Cancel before reading the list.
        /// </summary>
        public УстановкаСоответствияResult Run(List<СоответствиеСпецификацийКонтрактаИИзвещения> sourceList)
        {
            if (view.ShowDialogView(sourceList))
            {
                return new УстановкаСоответствияResult
                {
                    ResultList = view.GetResultList(),
                    Cancel = false
                };
            }
            else
            {
                return new УстановкаСоответствияResult
                {
                    Cancel = true
                };
            }
        }
    }
}
