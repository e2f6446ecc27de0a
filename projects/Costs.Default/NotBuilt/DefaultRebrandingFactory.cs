/*
 * Supplies the default branding: an IRebrandingFactory whose resource manager holds fixed
 * license-request, import-wizard and contact texts, and whose view customization maps view types
 * in the Unity container to default forms. The look-and-feel and main-form hooks do nothing, so
 * the standard appearance is kept.
 */
using Costs.Default.SplashScreen;
using Costs.Presentation;
using Costs.Presentation.Rebranding;
using Costs.Presentation.Rebranding.SplashScreen;
using Costs.Presentation.Rebranding.View;
using DevExpress.XtraSplashScreen;
using Unity;

namespace Costs.Default
{
    /// <summary>
    ///     Стандартная фабрика ребрендинга программы.
    /// </summary>
    public class DefaultRebrandingFactory : IRebrandingFactory
    {
        /// <summary>
        /// The setter replaces the whole text set at once.
        /// </summary>
        public CostsResourceManager ResourceManager { get => resourceManager;  set => resourceManager = value; }

        /// <summary>
        /// Empty, so the current look and feel stays unchanged.
        /// </summary>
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
            // Resolving the DevExpress SplashScreen base type now creates a DefaultSplashScreen.
            viewContainer.RegisterType<DevExpress.XtraSplashScreen.SplashScreen, DefaultSplashScreen>();
            // The same DefaultSplashScreen class also serves as IИнформацияОПрограммеView.
            viewContainer.RegisterType<IИнформацияОПрограммеView, DefaultSplashScreen>();
            // Forms are registered without a lifetime manager, so Unity creates a new one on each
            // resolve.
            viewContainer.RegisterType<ILicenseRequestView, LicenseRequestForm>();
        }

        /// <summary>
        /// Built once per factory; embedded line breaks split the license and wizard texts onto
        /// several lines.
        /// </summary>
        private CostsResourceManager resourceManager = new CostsResourceManager
        {
            LicenseRequestForm_ProductName = "Эконом-Эксперт" +
                "\n" +
                "Для получения ключа обратитесь к разработчикам:" +
                "\n" +
                "телефон: 8 (800) 000 00 00",
            LicenseRequestForm_Developer = "Разработано ООО \"Пример\"",
            LicenseRequestForm_SiteCaption = "example-dev.example",
            LicenseRequestForm_SiteURL = "http://example-dev.example",
            LicenseRequestForm_EmailCaption = "info@example-dev.example",
            LicenseRequestForm_Email = "mailto:info@example-dev.example",
            ImportWizardForm_Title = "Эконом - Эксперт. Мастер начала работы",
            ImportWizardForm_Caption = "Вас приветствует \"Эконом-Эксперт\" – " +
                                         "\r\n" +
                                       "Ваш помощник в госзакупках!",
            Phone = "8 (800) 000 00 00",
            SiteURL = "https://purchasing-help.example",
            Email = "info@example-dev.example"
        };
    }
}
