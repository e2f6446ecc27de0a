/*
 * Carries the outcome of comparing two ИКЗ codes: a match flag and the message text that explains
 * it.
 */
namespace Costs.Domain.ИКЗInfo
{
    public class ИКЗCompareResult
    {
        public bool Equal { get; set; }
        public string Message { get; set; }
    }
}
