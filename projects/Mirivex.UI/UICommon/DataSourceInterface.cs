namespace Mirivex.UICommon
{
  public interface IDataSource
  {
    void ResetToDefault();

    void ShowUserValidationResult();

    bool IsValid { get; }
  }

  /// <summary>
  /// Adds an event that reports changes to whether the source is active.
  /// </summary>
  public interface IActivableDataSource<T> : IDataSource<T>
  {
    event ValueActionHandler<bool> ActivatorValueChanged;
  }

  /// <summary>
  /// Lets a source be enabled or disabled.
  /// </summary>
  public interface IEnableDataSource
  {
    bool Enabled { get; set; }

    /// <summary>
    /// Adds a condition to the source's visibility: it counts as visible only while every added
    /// condition holds.
    /// </summary>
    void AddVisibilityInfo(System.Func<bool> isVisible);
  }
}
