namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// What the total annual purchase volume (СГОЗ) is worked out for: the customer, its registry number in the
    /// EIS and the year. The extractor may change the year (the volume found may belong to another year).
    /// </summary>
    public class ОпределениеСГОЗParams
    {
        public ОпределениеСГОЗParams(int заказчикId, string реестровыйНомерВСПЗ, int год)
        {
            ЗаказчикId = заказчикId;
            РеестровыйНомерВСПЗ = реестровыйНомерВСПЗ;
            Год = год;
        }

        public int ЗаказчикId { get; }

        public string РеестровыйНомерВСПЗ { get; }

        public int Год { get; set; }
    }
}
