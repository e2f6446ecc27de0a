/*
 * Pairs a control-result number with a prescription number, both as strings.
 */
namespace Costs.Domain.Изменения
{
    public class ДанныеОПредписании
    {
        public string НомерРезультатаКонтроля { get; set; }

        public string НомерПредписания { get; set; }
    }
}
