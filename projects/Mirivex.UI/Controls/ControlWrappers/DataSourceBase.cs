using Mirivex.Clr;
using Mirivex.UICommon;
using System;
using Costs.Controls;

namespace Mirivex.Controls.ControlWrappers
{
  /// <summary>
  /// Базовый класс для загонки в DataSource любых контролов
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public abstract class DataSourceBase<T> : IDataSource<T>
  {
    /// <summary>
    /// Shared guard behind NoEvents and SupressEvents; suppressed changes are dropped, not queued.
    /// </summary>
    EventsGuard eventsGuard = new EventsGuard();

    /// <summary>
    /// Код, который устанавливает контролу значение по-умолчанию.
    /// </summary>
    public abstract void ResetToDefault();

    /// <summary>
    /// Код, который обработает и покажет в интерфейсе результат проверки на валидность
    /// </summary>
    public abstract void ShowUserValidationResult();

    #region IValueProvider реализация

    public event ValueActionHandler<T> ValueChanged;

    public event EventHandler ValueSet;

    public void FireValueChanged()
    {
      if (ValueChanged != null)
        ValueChanged(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
    }

    public void FireValueSet()
    {
      if (ValueSet != null)
        ValueSet(this, EventArgs.Empty);
    }

    protected abstract void SetValue(T value);
    protected abstract ValueState<T> ValueState { get; }
    #endregion

    protected virtual ValueState<T> ValueStateWarning
    {
      // Warnings default to the main state, so unless overridden an invalid value is reported as
      // an error and never as a warning.
      get { return ValueState; }
    }


    public T Value
    {
      get { return ValueState.Value; }
      set
      {
        // SetValue runs with events suppressed, so a programmatic set raises only ValueSet, not
        // ValueChanged.
        NoEvents(() => SetValue(value));
        if (ValueSet != null)
          ValueSet(this, EventArgs.Empty);
      }
    }

    public CheckResult Validate()
    {
      // ValueState is evaluated twice on failure, so the message comes from a second read.
      if (ValueState.IsValid)
      {
        return CheckResult.Success();
      }
      return CheckResult.Fail(ValueState.ErrorMessage);
    }

    public bool IsValid
    {
      get { return ValueState.IsValid; }
    }

    /// <summary>
    /// Handler for control change events; it does nothing while the guard is active.
    /// </summary>
    protected void OnValueChanged(object sender, EventArgs e)
    {
      if (eventsGuard.EventsSupressed)
        return;
      if (ValueChanged != null)
        ValueChanged(this, new ValueEventArgs<T>(ValueState));
    }

    /// <summary>
    /// Отлючает сообщение о том что было изменено значение
    /// </summary>
    protected void SupressEvents()
    {
      eventsGuard.SupressEvents();
    }

    /// <summary>
    /// Резюмирует сообщения о том что значение было изменено
    /// </summary>
    protected void ResumeEvents()
    {
      eventsGuard.ResumeEvents();
    }

    /// <summary>
    /// Проверяет, запрещена ли отправка сообщений о том что значения изменились
    /// </summary>
    protected bool EventsSupressed
    {
      get { return eventsGuard.EventsSupressed; }
    }

    protected void NoEvents(Action a)
    {
      eventsGuard.NoEvents(a);
    }

    /// <summary>
    /// Вызывает событие ValueSet
    /// </summary>
    protected void InvokeValueSet()
    {
      // Passes null event args, unlike OnValueSet, which passes the current state.
      ValueSet.InvokeHandler(this, null);
    }

    protected void OnValueSet(object sender, EventArgs e)
    {
      if (ValueSet != null)
        ValueSet(this, new ValueEventArgs<T>(ValueState));
    }
  }
}
