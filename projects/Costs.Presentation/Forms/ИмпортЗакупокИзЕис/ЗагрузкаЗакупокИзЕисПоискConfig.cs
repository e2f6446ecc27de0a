/*
 * Settings for the purchase search form that are saved on close and before saving, and restored on
 * open.
 */
using System;

namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
    public class ЗагрузкаЗакупокИзЕисПоискConfig
    {
        public int СвойствоДляФильтра { get; set; } = 4;
        public int Parts { get; set; }
        public bool Fz44 { get; set; } = true;
        public bool Fz223 { get; set; } = true;
        public string FirstDate { get; set; }

        /// <summary>
        /// Resets out-of-range values to defaults. An undefined filter value becomes 4, Parts
        /// outside 0..14 becomes 0 (so 15 becomes 0), and if both law flags are off, Fz44 is
        /// switched back on so at least one law stays selected.
        /// </summary>
        internal void EnsureCorrectValues()
        {
            if (!Enum.IsDefined(typeof(СвойствоДляФильтраEnum), СвойствоДляФильтра))
            {
                СвойствоДляФильтра = 4;
            }

            if (Parts < 0 || Parts >= 15)
                Parts = 0;

            if (!Fz44 && !Fz223)
                Fz44 = true;
        }
    }
}
