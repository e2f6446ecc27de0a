namespace Mirivex.UICommon
{
  /// <summary>
  /// Источник значения для контрола: значение с событиями изменения и установки, плюс сброс к умолчанию и
  /// показ результата проверки (<see cref="IDataSource"/>).
  /// </summary>
  public interface IDataSource<T> : IDataSource, IObservableValueSource<T>
  {
  }
}
