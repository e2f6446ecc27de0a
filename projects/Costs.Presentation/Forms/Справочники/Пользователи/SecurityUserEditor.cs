/*
 * Wraps ModalPersistingEntityEditor for security users and adds one rule: the customer list is
 * enabled only for non-administrators. The constructor fills the list with all customers and
 * listens for the admin-group checkbox. StartEdit sets the list state from the edited user before
 * delegating, while StartAdd delegates without setting it.
 */
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Security;
using Costs.Presentation.View;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Справочники.Пользователи
{
	public class SecurityUserEditor : IModalEditor<SecurityUser>
	{
		private readonly IUserEditView _view;
		private readonly IЗаказчикService _заказчикService;
		private readonly ModalPersistingEntityEditor<SecurityUser> _modalEditor;

		public EditorMode Mode
		{
			get { return _modalEditor.Mode; }
		}

		public SecurityUserEditor(IUserEditView view, IUIMapper uiMapper, 
			IEntityService<SecurityUser> entityService, IЗаказчикService заказчикService)
		{
			_view = view;
			_заказчикService = заказчикService;
			// The list is filled once here, so customers added later do not appear until a new
			// editor is built.
			_view.FillList(_заказчикService.GetAll());
			_view.AdminGroupCheckedChanged += ViewOnAdminGroupChecked;
			_modalEditor = new ModalPersistingEntityEditor<SecurityUser>(view, uiMapper, entityService);
		}

		private void ViewOnAdminGroupChecked(object sender, EntityEventArgs<bool> entityEventArgs)
		{
			// A checked admin box disables the customer list, and unchecking it enables the list
			// again.
			_view.SetЗаказчикиDataSourceEnabled(!entityEventArgs.Entity);
		}

		public SecurityUser StartAdd()
		{
			return _modalEditor.StartAdd();
		}

		public SecurityUser StartEdit(SecurityUser entity)
		{
			// Set before delegating so the customer list already matches the user's administrator
			// flag when editing begins.
			_view.SetЗаказчикиDataSourceEnabled(!entity.IsAdministrator);
			return _modalEditor.StartEdit(entity);
		}
	}
}
