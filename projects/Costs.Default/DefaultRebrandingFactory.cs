/*
 * Supplies the default branding: a resource manager prefilled with texts for the license-request
 * form, the import wizard and contact details, plus Unity registrations that pick the splash,
 * about and license views. ApplyLookAndFeel and CustomizationMainForm leave the defaults
 * untouched.
 */
using DevExpress.XtraSplashScreen;

using Unity;

using Costs.Presentation;
using Costs.Presentation.Rebranding;
using Costs.Presentation.Rebranding.SplashScreen;
using Costs.Presentation.Rebranding.View;

namespace Costs.Default
{
    /// <inheritdoc />
    public class DefaultRebrandingFactory : IRebrandingFactory
    {
        /// <inheritdoc />
        public CostsResourceManager ResourceManager
        {
            // Reads the field below, which is filled when the factory is constructed, so it is
            // non-null unless a caller assigns null.
            get => resourceManager;
            set => resourceManager = value;
        }

        #region Fields
        /// <summary>
        /// Contact details are written out separately in the license-form texts and in Phone,
        /// SiteURL and Email, so a change must be made in both places.
        /// </summary>
        private CostsResourceManager resourceManager = new CostsResourceManager
        {
            LicenseRequestForm_ProductName = "Эконом-Эксперт\n" +
                "Для получения ключа обратитесь к разработчикам:\n" +
                "телефон: 8 (800) 000 00 00",

            LicenseRequestForm_Developer = "Разработано ООО \"Solteno\"",
            LicenseRequestForm_SiteCaption = "vendor.example",
            LicenseRequestForm_SiteURL = "http://vendor.example",
            LicenseRequestForm_EmailCaption = "info@vendor.example",
            LicenseRequestForm_Email = "mailto:info@vendor.example",

            ImportWizardForm_Title = "Эконом - Эксперт. Мастер начала работы",
            ImportWizardForm_Caption = "Вас приветствует \"Эконом-Эксперт\" – \r\nВаш помощник в госзакупках!",

            Phone = "8 (800) 000 00 00",
            SiteURL = "https://procurement.example",
            Email = "info@vendor.example"
        };
        #endregion

        /// <inheritdoc />
        public void ApplyLookAndFeel()
        {
        }

        /// <inheritdoc />
        public void CustomizationMainForm(IMainFormCustomizer mainFormCustomizer)
        {
        }

        /// <inheritdoc />
        public void CustomizationView(IUnityContainer viewContainer)
        {
            // Without a lifetime manager Unity builds a new DefaultSplashScreen for each resolve.
            viewContainer.RegisterType<DevExpress.XtraSplashScreen.SplashScreen, SplashScreen.DefaultSplashScreen>();
            // The same class also serves as the IИнформацияОПрограммеView, but each resolve still
            // gets its own instance.
            viewContainer.RegisterType<IИнформацияОПрограммеView, SplashScreen.DefaultSplashScreen>();
            viewContainer.RegisterType<ILicenseRequestView, LicenseRequestForm>();
        }
    }
}
