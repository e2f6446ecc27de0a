/*
 * A plain enum with seven values numbered 0 to 6, so ДокументОбОплате is the default.
 */
namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public enum EditorType
    {
        ДокументОбОплате,
        ДокументОПоставке,
        Неустойка,
        Расторжение,
        Списание,
        ПереплатаИВозвратПереплаты,
        ПрекращениеОбязательств
    }
}
