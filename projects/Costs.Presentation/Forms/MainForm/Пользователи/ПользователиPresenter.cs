/*
 * Connects the security-user list view to ISecurityUserService under the
 * KnownPresenters.SecurityUserDictionary id, and gives the base class a factory for per-item
 * editors.
 */
using Costs.Domain.Interfaces;
using Costs.Domain.Security;
using Costs.Presentation.Forms.Справочники.Пользователи;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View;
using Costs.Presentation.View.Dictionary;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Tools;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.MainForm.Пользователи
{
    /// <summary>
    /// Контроллер формы просмотра списка пользователей
    /// </summary>
    internal class ПользователиPresenter : ModalItemEditorDictionaryPresenter<SecurityUser>
    {
        public ПользователиPresenter(SecurityUserDictionaryView view, ISecurityUserService securityUserService,IЗаказчикService заказчикService)
            :base(
                KnownPresenters.SecurityUserDictionary.Id,
                view,
                securityUserService,
                () =>
                {

                    // Each call of the factory builds a new edit view and a SecurityUserEditor
                    // around it, with a UI mapper bound to that same view and both services
                    // captured from the constructor.
                    var editView = new SecurityUserEditView();
                    return new SecurityUserEditor(editView, new SecurityUserUiMapper(editView), securityUserService,заказчикService);
                })
        {
        }
    }
}
