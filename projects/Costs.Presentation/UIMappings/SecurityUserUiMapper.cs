/*
 * Binds the login, password, assigned Заказчики and the administrator and per-area editor flags of
 * a SecurityUser to the matching controls of ISecurityUserMappingView, all in the constructor,
 * passing null to the base constructor.
 */
using Costs.Domain;
using Costs.Domain.Security;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
	public class SecurityUserUiMapper : UIMapper<SecurityUser>
	{
		public SecurityUserUiMapper(ISecurityUserMappingView view) 
			: base(null)
		{
			Bind(x => x.Login, view.Login);
			Bind(x => x.Password, view.Password);
			Bind(x => x.Заказчики, view.Заказчики);
			Bind(x => x.IsAdministrator, view.IsAdministrator);
			Bind(x => x.IsЗакупкаEditor, view.IsЗакупкаEditor);
			Bind(x => x.IsЛимитыEditor, view.IsЛимитыEditor);
			Bind(x => x.IsДругиеСправочникиEditor, view.IsДругиеСправочникиEditor);
			Bind(x => x.IsПланГрафикEditor, view.IsПланГрафикEditor);
		}
	}
}
