/*
 * Holds three fixed, opaque RGB colors as static read-only values that other code can share.
 */
using System.Drawing;

namespace Costs.Presentation.ПланГрафикЗакупокExport.Views
{
    public static class PlanChangesColors
    {
        /// <summary>
        /// FromArgb with three arguments sets alpha to 255, so each color is fully opaque.
        /// </summary>
        public static readonly Color НоваяПозицияColor = Color.FromArgb(222, 244, 230);

        public static readonly Color ОтмененнаяПозицияColor = Color.FromArgb(235, 233, 230);

        public static readonly Color ИзмененнаяПозицияColor = Color.FromArgb(251, 227, 182);
    }
}
