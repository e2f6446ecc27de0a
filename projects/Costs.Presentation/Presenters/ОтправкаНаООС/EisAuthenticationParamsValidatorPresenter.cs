/*
 * Decides whether a customer has usable credentials for the given law. If they are missing, it
 * opens the customer editor modally on its ДанныеЕИС tab so the user can enter them, then checks
 * the credentials again.
 */
using System;
using Costs.Domain;
using Costs.Domain.ИнтеграцияООС;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.Editors;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Presenters.ОтправкаНаООС {
	class EisAuthenticationParamsValidatorPresenter : IEisAuthenticationParamsValidatorPresenter {
		private readonly Func<IЗаказчикEditor> заказчикEditorCreator;
		private readonly IНастройкиЕИС настройкиЕис;

		public EisAuthenticationParamsValidatorPresenter(IНастройкиЕИС настройкиЕис, Func<IЗаказчикEditor> заказчикEditorCreator) {
			this.заказчикEditorCreator = заказчикEditorCreator;
			this.настройкиЕис = настройкиЕис;
		}

		/// <summary>
		/// Null credentials, or an empty login or password, all count as missing.
		/// </summary>
		private bool CredentialsAreEmpty(OosCredentials credentials) {
			return credentials == null || credentials.Login.IsNullOrEmpty() || credentials.Password.IsNullOrEmpty();
		}
	
		public bool CheckEisParams(Заказчик заказчик, Закон закон) {
			var credentials = настройкиЕис.GetEffectiveЗаказчикCredentials(заказчик);
			if (CredentialsAreEmpty(credentials.GetCredentials(закон))) {
				var outputЗаказчик = заказчикEditorCreator().ModalEdit(credentials.ЗаказчикId, ЗаказчикEditViewTab.ДанныеЕИС);
				// A null result means the editor was closed without saving, so the check fails
				// without re-reading anything.
				if (outputЗаказчик == null) {
					return false;
				}
				// The credentials are read again by the returned customer's Id, because the editor
				// may have stored new ones. The first lookup's object is not reused.
				credentials = настройкиЕис.GetEffectiveЗаказчикCredentials(outputЗаказчик.Id);
				return !CredentialsAreEmpty(credentials.GetCredentials(закон));
			}
			return true;
		}
	}

}
