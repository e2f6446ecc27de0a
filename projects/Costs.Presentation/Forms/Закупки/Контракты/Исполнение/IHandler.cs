// ReSharper disable once CheckNamespace
namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    /// <summary>
    /// Exposes one handled object of type T.
    /// </summary>
    public interface IHandler<T>
    {
        T Handle { get; }
    }
}
