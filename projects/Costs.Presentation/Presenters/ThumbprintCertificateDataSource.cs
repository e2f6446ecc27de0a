/*
 * Holds a certificate thumbprint for a lookup view that has choose and delete buttons but no combo
 * box. Choose opens a picker over the current user's personal store and stores the picked
 * thumbprint. Delete clears it. Each change of the thumbprint raises `ValueChanged` and refreshes
 * the view's description from the certificate store.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Costs.Infrastructure.ИнтеграцияООС.Upload;
using Mirivex.UICommon;
// ReSharper disable LocalizableElement

namespace Costs.Presentation.Presenters
{
    /// <summary>
    /// Хранилище одного значения, соответсвующего отпечатку сертификата.
    /// Само значение не хранится, а достается из <see cref="ICertificateStore"/> по заданному отпечатку.
    /// А для представления (<see cref="ILookupWithoutComboView"/>) на основании выбранного отпечатка достается и выбирается сертификат
    /// </summary>
    public class ThumbprintCertificateDataSource : IDataSource<string>
    {
        private readonly ICertificateStore certificateStore;
        private readonly ILookupWithoutComboView view;
        private string value;

        public event ValueActionHandler<string> ValueChanged;
        public event EventHandler ValueSet;

        /// <summary>
        /// Raises `ValueChanged` with the current thumbprint without changing it. The view is not
        /// refreshed.
        /// </summary>
        public void FireValueChanged()
        {
            OnValueChanged();
        }

        public string Value
        {
            get { return value; }
            set
            {
                // `ValueChanged` and the view refresh happen only on a real change. `ValueSet`
                // fires on every assignment, even with the same value.
                if (this.value != value)
                {
                    this.value = value;
                    OnValueChanged();
                    UpdateView();
                }
                ValueSet.InvokeHandler(this);
            }
        }

        public ThumbprintCertificateDataSource(ICertificateStore certificateStore, ILookupWithoutComboView view)
        {
            this.certificateStore = certificateStore;
            this.view = view;

            this.view.ChooseClicked += ViewOnChooseClicked;
            this.view.DeleteClicked += ViewOnDeleteClicked;
        }

        private void UpdateView()
        {
            // Looks the thumbprint up again on each change. If the store returns no certificate,
            // for example after the value is cleared, the description becomes null.
            var certificate = certificateStore.RetrieveCertificate(Value);
            view.Description = certificate == null
                ? null
                : CertificateReference.FromX509Certificate(certificate).ToString();
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new ValueEventArgs<string>(ValueState<string>.Valid(Value)));
        }

        public void ResetToDefault()
        {
            Value = default(string);
        }

        public void ShowUserValidationResult()
        {
        }

        /// <summary>
        /// Any thumbprint, including null, counts as valid, and `ShowUserValidationResult` has
        /// nothing to show.
        /// </summary>
        public bool IsValid
        {
            get { return true; }
        }

        private void ViewOnDeleteClicked(object sender, EventArgs eventArgs)
        {
            Value = null;
        }

        private void ViewOnChooseClicked(object sender, EventArgs eventArgs)
        {
            X509Certificate2 certificate = CertificateX509Utils.SelectSertificateUI
            (
                "Выбор сертификата",
                "Выберите сертификат для взаимодействия с ЕИС",
                StoreName.My,
                StoreLocation.CurrentUser
            );
            // Cancelling the picker returns null and leaves the current value untouched.
            if (certificate != null)
                Value = certificate.Thumbprint;
        }
    }
}
