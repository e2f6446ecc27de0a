/*
 * Extends the generic Excel-import view for payments. It adds events for example saving, cache
 * reset, 1C templates and help, and unique-key settings. It also adds visibility switches for the
 * help, validation and unique-key panels, an MDI display, a grid refresh and access to the
 * validation control.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.ИмпортОплат
{
    public interface IИмпортОплатИзExcelView : Tools.CustomizableImportFromExcel.ICustomizableImportFromExcelView
    {
        event System.EventHandler SaveExcelExampleClick;

        event System.EventHandler ResetCache;

        event ObjectHandler<БГУ1С> Save1CTemplate;

        event System.EventHandler Open1CHelp;

        event System.EventHandler Close1CHelp;

        event System.EventHandler ChangeUniqueKeySettings;

        void Set1CHelpVisible(bool visible);
        void SetValidationPanelVisible(bool visible);
        void SetUniqueKeySettingVisible(bool visible);
        void ShowMdi();

        IИмпортОплатValidationResultControl ValidationControl { get; }

        void RefreshGridAndFitColumns();
    }

    /// <summary>
    /// Value carried by the Save1CTemplate event; its members _1 and _2 are used as they stand.
    /// </summary>
    public enum БГУ1С
    {
        _1,
        _2
    }

    /// <summary>
    /// Pages of IИмпортОплатValidationResultControl, used by ActivatePage, SetPageVisible and
    /// PageChanged.
    /// </summary>
    public enum ИмпортОплатValidationResultControlPage
    {
        FocusedRecord,
        All,
        SaveLog
    }
}
