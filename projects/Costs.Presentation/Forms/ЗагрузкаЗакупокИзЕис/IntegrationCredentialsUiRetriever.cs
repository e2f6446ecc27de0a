/*
 * Reads the ЕИС settings once for the given customer and, if the 223-ФЗ part is incomplete, once
 * more after the customer card has been edited modally. The thumbprint from the final read is then
 * looked up in the certificate store, and the login data and certificate are returned together.
 * The user gets a warning before the card opens and an error for a missing certificate. Cancelling
 * the card, or leaving it still incomplete, throws with no further message.
 */
using System;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ИнтеграцияООС;
using Costs.Infrastructure.ИнтеграцияООС.Upload;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.Editors;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис
{
	/// <summary>
	/// Gets the customer's 223-ФЗ personal-account login and certificate for the integration. When the
	/// login, password or certificate thumbprint is missing, the customer card opens on the ЕИС tab;
	/// when they are still missing, or the certificate is not in the store, the user is told and
	/// IntegrationCredentialsUiRetrieverException is thrown.
	/// </summary>
	public class IntegrationCredentialsUiRetriever : IIntegrationCredentialsUiRetriever
	{
		private const string Caption = "Интеграция с ЕИС";

		private readonly IНастройкиЕИС настройкиЕис;
		private readonly ICertificateStore certificateStore;
		private readonly Func<IЗаказчикEditor> заказчикEditorCreator;
		private readonly IMessageView messageView;

		public IntegrationCredentialsUiRetriever(IНастройкиЕИС настройкиЕис, ICertificateStore certificateStore,
			Func<IЗаказчикEditor> заказчикEditorCreator, IMessageView messageView)
		{
			this.настройкиЕис = настройкиЕис;
			this.certificateStore = certificateStore;
			this.заказчикEditorCreator = заказчикEditorCreator;
			this.messageView = messageView;
		}

		public IntegrationCredentials RetrieveIntegrationCredentialsFor(Заказчик заказчик)
		{
			var credentials = настройкиЕис.GetEffectiveЗаказчикCredentials(заказчик);
			if (CredentialsAreEmpty(credentials.Credentials223Fz))
			{
				messageView.Warning("Для заказчика не заданы логин, пароль или сертификат личного кабинета 223-ФЗ. Укажите их в карточке заказчика.", Caption);
				var outputЗаказчик = заказчикEditorCreator().ModalEdit(credentials.ЗаказчикId, ЗаказчикEditViewTab.ДанныеЕИС);
				// A null result from the editor ends the attempt with the exception.
				if (outputЗаказчик == null)
				{
					throw new IntegrationCredentialsUiRetrieverException("Учетные данные личного кабинета 223-ФЗ не заданы");
				}
				// Re-read by the edited customer's Id, so the values saved in the card are used; a
				// null result here counts as empty.
				credentials = настройкиЕис.GetEffectiveЗаказчикCredentials(outputЗаказчик.Id);
				if (CredentialsAreEmpty(credentials?.Credentials223Fz))
				{
					throw new IntegrationCredentialsUiRetrieverException("Учетные данные личного кабинета 223-ФЗ не заданы");
				}
			}

			// By this point Credentials223Fz has passed CredentialsAreEmpty, so the thumbprint is
			// non-empty.
			var certificate = certificateStore.RetrieveCertificate(credentials.Credentials223Fz.CertificateThumbprint);
			if (certificate == null)
			{
				messageView.Error("Сертификат личного кабинета 223-ФЗ не найден в хранилище сертификатов пользователя.", Caption);
				// The exception text carries the thumbprint, while the message shown to the user
				// does not.
				throw new IntegrationCredentialsUiRetrieverException("Сертификат не найден: " + credentials.Credentials223Fz.CertificateThumbprint);
			}

			return new IntegrationCredentials
			{
				ЗаказчикCredentials = credentials,
				Certificate = certificate
			};
		}

		/// <summary>
		/// All three fields are required. Example: a login and password that are set, with an empty
		/// thumbprint, still count as empty.
		/// </summary>
		private static bool CredentialsAreEmpty(OosCredentials credentials)
		{
			return credentials == null
				|| credentials.Login.IsNullOrEmpty()
				|| credentials.Password.IsNullOrEmpty()
				|| credentials.CertificateThumbprint.IsNullOrEmpty();
		}
	}
}
