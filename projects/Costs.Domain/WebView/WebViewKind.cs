/*
 * Web view kinds. Unknown is zero, and the others count upward from ФормированиеЗакупок = 1.
 */
namespace Costs.Domain.WebView;

public enum WebViewKind
{
    Unknown = 0,
    ФормированиеЗакупок = 1,
    Скп,
    ПроверкаКонтрагента,
    ПоискДок,
    Окпд,
    НмцкОхрана,
    НмцкМедИзделия,
    НмцкЛп,
    НмцкГсм,
    НмцкАнализРынка,
    ИИЭкспертПоЗакону,
    Скп223,
    СуммаПрописьюИндс,
    TimeSheet
}
