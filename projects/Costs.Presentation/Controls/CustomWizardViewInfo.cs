/*
 * Supplies CustomWizardAeroModel as the layout model for the Aero style, keeps the base model for
 * other styles, and exposes the current page's description text to the painter.
 */
namespace Costs.Presentation.Controls
{
    using DevExpress.XtraWizard;

    class CustomWizardViewInfo : WizardViewInfo
    {
        public CustomWizardViewInfo(DXWizardCustom control) : base(control)
        {
        }

        protected override WizardModelBase CreateWizardModelCore(WizardStyle style)
        {
            if (style == WizardStyle.WizardAero)
            {
                return new CustomWizardAeroModel(this);
            }
            return base.CreateWizardModelCore(style);
        }

        /// <summary>
        /// Read afresh from the base on every access.
        /// </summary>
        public string DescriptionText { get { return GetPageDescriptionText(); }}
    }
}
