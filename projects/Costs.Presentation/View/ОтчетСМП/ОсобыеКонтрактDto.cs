namespace Costs.Presentation.View.ОтчетСМП
{
    /// <summary>
    /// One contract of the special-contracts block of the small-business report: the purchase it belongs
    /// to, its description and the payments made under it in the report's year (the block's СуммаОплат
    /// is their total).
    /// </summary>
    public class ОсобыеКонтрактDto
    {
        public int ЗакупкаId { get; set; }

        public string Описание { get; set; }

        public decimal СуммаОплат { get; set; }

        public override string ToString()
        {
            return Описание ?? $"Контракт id = {ЗакупкаId}";
        }
    }
}
