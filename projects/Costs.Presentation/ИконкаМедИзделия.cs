/*
 * Holds a single emoji text constant named Иконка.
 */
namespace Costs.Presentation
{
    public static class ИконкаМедИзделия
    {
        public const string Иконка = "💊";
    }
}
