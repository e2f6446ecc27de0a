/*
 * Treats both error statuses as errors and maps each status to a checkbox state, with errors shown
 * as indeterminate.
 */
using System.Windows.Forms;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
  public static class СтатусExtensions
  {
    public static bool IsОшибка(this Статус статус) => статус == Статус.Ошибка || статус == Статус.ОшибкаЕдизм;

    public static CheckState ToCheckState(this Статус статус)
    {
      switch (статус)
      {
        case Статус.НетОшибокИлиПредупреждений:
          return CheckState.Unchecked;
        case Статус.ЕстьПредупреждения:
          return CheckState.Checked;
        case Статус.ОшибкаЕдизм:
        case Статус.Ошибка:
          return CheckState.Indeterminate;
        default:
          return CheckState.Unchecked;
      }
    }
  }
}
