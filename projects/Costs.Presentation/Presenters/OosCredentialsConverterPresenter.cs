/*
 * Moves the old login, password and certificate thumbprint held in settings onto one customer
 * organization. CheckOldOosCredentials starts only if at least one of the three old values is
 * non-empty. With exactly one customer it assigns the values directly, with several it lets the
 * user pick one in a list dialog, and with none it assigns nothing. FixCredentials wraps the
 * values as that customer's Credentials44Fz and saves them through the settings. Afterwards the
 * old values are cleared, so the conversion is attempted only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Controls.GroupList;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ИнтеграцияООС;
using Costs.Infrastructure.Настройки;
using Costs.Tools;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Presenters
{
    public class OosCredentialsConverterPresenter
    {
        private readonly IЗаказчикService заказчикService;
        private readonly Func<IGenericListView<Заказчик>> genericListViewProvider;
        private readonly IНастройкиЕИС настройки;
        /// <summary>
        /// Set from the customer service inside CheckOldOosCredentials and read only there.
        /// </summary>
        private IEnumerable<Заказчик> заказчики;

        public OosCredentialsConverterPresenter(IЗаказчикService заказчикService, IНастройкиЕИС настройки, Func<IGenericListView<Заказчик>> genericListViewProvider)
        {
            this.заказчикService = заказчикService;
            this.genericListViewProvider = genericListViewProvider;
            this.настройки = настройки;
        }

        /// <summary>
        /// Builds a single column showing each customer's Наименование, 450 wide, for the selection
        /// dialog.
        /// </summary>
        private static ColumnBuilder<Заказчик> CreateColumnBuilder()
        {
            return new ColumnBuilder<Заказчик>()
                .String("Организации:", x => x.Наименование)
                .Width(450);
        }

        public void CheckOldOosCredentials()
        {
            var login = настройки.OosLoginOld;
            var password = настройки.OosPasswordOld;
            var certificateThumbprint = настройки.OosCertificateThumbprintOld;

            // When all three old values are empty, nothing runs and nothing is cleared.
            if (!login.IsNullOrEmpty() || !password.IsNullOrEmpty() || !certificateThumbprint.IsNullOrEmpty())
            {
                try
                {
                    заказчики = заказчикService.GetAll();

                    var creds44fz = new OosCredentials
                    {
                        Login = login,
                        Password = password,
                        CertificateThumbprint = certificateThumbprint
                    };

                    // With one customer the values are assigned without any prompt. With zero
                    // customers both branches are skipped, so the old values are only cleared.
                    if (заказчики.Count() == 1)
                    {
                        FixCredentials(заказчики.First().Id, creds44fz);
                    }
                    else if (заказчики.Count() > 1)
                    {
                        using (var dialog = genericListViewProvider())
                        {
                            dialog.ShowCaption = true;
                            dialog.Caption = "В новой версии появилась возможность для каждой организации задать собственные логин, пароль и сертификат ЕИС. Выберите организацию, к которой относятся текущие данные (логин: " + creds44fz.Login + " ), чтобы не потерять их.";
                            dialog.ViewTitle = "Выбор организации";
                            dialog.Setup(CreateColumnBuilder(), x => x.Id, false);
                            dialog.Fill(заказчики);
                            // Cancelling the dialog assigns nothing, but the finally block still
                            // clears the old values, so they are lost.
                            if(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // First() takes the first selected row. An empty Result would
                                // throw, the catch would swallow it, and the finally would still
                                // clear the settings.
                                var result = dialog.Result.First();
                                if (result != null)
                                {
                                    FixCredentials(result.Id, creds44fz);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // ignored
                }
                finally
                {
                    // Runs after success, cancel or any exception. Any failure inside the try
                    // therefore discards the old values.
                    настройки.OosLoginOld = null;
                    настройки.OosPasswordOld = null;
                    настройки.OosCertificateThumbprintOld = null;
                }
            }
        }

        /// <summary>
        /// Pairs the given customer Id with the old values in one record and hands it to the
        /// settings to store.
        /// </summary>
        private void FixCredentials(int заказчикId, OosCredentials creds44fz)
        {
            var credentials = new ЗаказчикCredentials
            {
                ЗаказчикId = заказчикId,
                Credentials44Fz = creds44fz
            };

            настройки.UpdateЗаказчикCredentials(credentials);
        }
    }
}
