/*
 * Maps a customer's credentials record to its editing view. Two parallel credential groups, each
 * with a login, password and certificate thumbprint, are bound through nested component bindings,
 * and the customer identifier is bound directly.
 */
using Costs.Domain;
using Costs.Domain.ИнтеграцияООС;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
	/// <summary>
	/// UI-маппер для учетных данных заказчика.
	/// </summary>
	public class ЗаказчикCredentialsUIMapper : UIMapper<ЗаказчикCredentials>
	{
		#region .ctor

		/// <summary>
		/// .ctor
		/// </summary>
		public ЗаказчикCredentialsUIMapper(IЗаказчикCredentialsMappingView view)
		{
			// Both groups have the same three members and differ only in their view fields, so
			// each Bind must take the field with the matching 223Fz or 44Fz suffix.
			this.ComponentBind(
				x => x.Credentials223Fz,
				y =>
				{
					y.Bind(x => x.Login, view.Login223Fz);
					y.Bind(x => x.Password, view.Password223Fz);
					y.Bind(x => x.CertificateThumbprint, view.CertificateThumbprint223Fz);
				});

			this.ComponentBind(
				x => x.Credentials44Fz,
				y =>
				{
					y.Bind(x => x.Login, view.Login44Fz);
					y.Bind(x => x.Password, view.Password44Fz);
					y.Bind(x => x.CertificateThumbprint, view.CertificateThumbprint44Fz);
				});

			Bind(x => x.ЗаказчикId, view.ЗаказчикId);
		}
		#endregion
	}
}
