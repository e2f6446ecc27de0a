/*
 * Wizard control that defaults to the Aero style and plugs in CustomWizardViewInfo and
 * CustomWizardPainter, so the customized layout and header drawing apply.
 */
namespace Costs.Presentation.Controls
{
    using DevExpress.XtraWizard;

    public class DXWizardCustom : WizardControl
    {
        public DXWizardCustom()
        {
            // Another style set later gets the base layout model.
            WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
        }

        protected override WizardViewInfo CreateViewInfo()
        {
            return new CustomWizardViewInfo(this);
        }

        protected override WizardPainter CreatePainter()
        {
            return new CustomWizardPainter();
        }
    }
}
