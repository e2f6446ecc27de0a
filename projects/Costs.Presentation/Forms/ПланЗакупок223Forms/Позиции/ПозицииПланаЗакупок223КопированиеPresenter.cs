/*
 * Runs the copy flow. CreateCopy shows the selection dialog over source and throws
 * UserCancelledException unless the dialog returns OK. It then asks getNextНомер for the starting
 * number in the chosen year and builds the copies. Each copy gets January 1 of that year,
 * consecutive numbers from that start, and payment plan years shifted by the difference between
 * the chosen year and the original's year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ПЗ223;
using Costs.Presentation.Exceptions;
using Mirivex.UICommon;
using Mirivex.Domain;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
  public class ПозицииПланаЗакупок223КопированиеPresenter
  {
    public List<ПозицияПланаЗакупок223> CreateCopy(List<ПозицияПланаЗакупок223> source, IDataSource<int> финансовыйГод,
      Func<int, int> getNextНомер)
    {
      using (var form = new ПозицииПланаЗакупок223КопированиеDialog())
      {
        form.Size = new System.Drawing.Size(1000, 600);
        form.Setup(ПозицииПланаЗакупок223ColumnBuilder.CreateColumnBuilderForSelect(финансовыйГод), x => x.Id, true);
        form.InitГоды(финансовыйГод.Value);
        form.EnableEmptySelection = false;
        form.Caption = "Копирование позиций на другой год";
        form.ViewTitle = "Выберите позиции для копирования";
        form.Fill(source);
        if (form.ShowDialog() != DialogResult.OK)
        {
          throw new UserCancelledException();
        }
        // The year and the starting number are read only after OK, so a cancelled dialog never
        // calls getNextНомер.
        int год = form.ВыбранныйГод;
        var nextНомер = getNextНомер(год);
        return СкопироватьПозиции(form.Result, год, nextНомер);
      }
    }
    #region Методы

    private List<ПозицияПланаЗакупок223> СкопироватьПозиции(IEnumerable<ПозицияПланаЗакупок223> позицииДляКопирования, int выбранныйГод, int nextНомер)
    {
      var позиции = new List<ПозицияПланаЗакупок223>();
      foreach (var позиция in позицииДляКопирования)
      {
        var копияПозиции = позиция.CreateCopy();
        копияПозиции.ПериодРазмещенияИзвещения = new DateTime(выбранныйГод, 1, 1);
        копияПозиции.ПорядковыйНомер = nextНомер;
        ОбновитьГодПланОплатКопииПозиций(копияПозиции, позиция, выбранныйГод);
        позиции.Add(копияПозиции);
        // Numbers follow the order of form.Result. Starting at 7, three selected rows get 7, 8 and
        // 9.
        nextНомер++;
      }
      return позиции;
    }


    private void ОбновитьГодПланОплатКопииПозиций(ПозицияПланаЗакупок223 копияПозиции, ПозицияПланаЗакупок223 позиция, int выбранныйГод)
    {
      if (позиция.ПериодРазмещенияИзвещения == null)
      {
        return;
      }
      // Keeps each plan's offset from the placement year. A position placed in 2024 and copied to
      // 2026 gives delta 2, so a plan for 2025 becomes 2027. A source with no period leaves the
      // copy's plan years unchanged.
      var delta = выбранныйГод - позиция.ПериодРазмещенияИзвещения.Value.Year;
      копияПозиции.ПланыОплат.ToList().ForEach((x) => { x.Год = x.Год + delta; });
    }
    #endregion

  }
}
