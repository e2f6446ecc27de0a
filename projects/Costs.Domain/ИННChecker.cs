namespace Costs
{
    /// <summary>
    /// Checks an INN's length, digits and check digits (10 or 12 digits); callers ask it by this name.
    /// </summary>
    public static class ИННChecker
    {
        public static bool IsValid(string инн) => Costs.Domain.ИННHelper.ПроверитьИНН(инн, throwOnError: false);
    }
}
