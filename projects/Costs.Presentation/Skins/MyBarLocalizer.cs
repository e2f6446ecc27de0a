/*
 * Replaces DevExpress bar and ribbon captions with Russian text for the skin gallery sections, the
 * quick access toolbar commands and the ribbon panel options; every other id falls through to the
 * base localizer.
 */
using DevExpress.XtraBars.Localization;

namespace Costs.Presentation.Skins
{
    public class MyBarLocalizer : BarLocalizer
    {
        public override string GetLocalizedString(BarString id)
        {
            // The base string for this section is kept, and only the two skin names written
            // between pipe delimiters are swapped, so all other names in it keep their base
            // captions.
            if (id == BarString.SkinsCommonSection)
                return base.GetLocalizedString(id).Replace("|DevExpress Style|", "|Привычное оформление|").Replace("|DevExpress Dark Style|", "|Default Dark Skin|");

            if (id == BarString.FormSkins)
                return "Основные варианты оформления";

            if (id == BarString.HolidaySkins)
                return "Праздничное оформление";

            if (id == BarString.ToolbarAddToQat)
                return "Добавить на панель быстрого доступа";

            if (id == BarString.ToolbarRemoveFromQat)
                return "Удалить с панели быстрого доступа";

            if (id == BarString.CollapseOptionsPanel)
                return "Свернуть панель инструментов";

            if (id == BarString.ToolbarCustomizeItemCollapseOptionsRibbonPanel)
                return "Свернуть панель инструментов";

            if (id == BarString.ToolbarCustomizeItemExpandOptionsRibbonPanel)
                return "Раскрыть панель инструментов";

            if (id == BarString.DropDownGalleryDisplayIconAndText)
                return "Показывать все кнопки";

            if (id == BarString.DropDownGalleryDisplayTextOnly)
                return "Показывать только названия вкладок";

            return base.GetLocalizedString(id);
        }
    }
}
