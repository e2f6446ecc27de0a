/*
 * Fluent wrappers around observable value sources. OnChange and Sync register actions that run in
 * registration order whenever the inner source raises ValueChanged; Sync also runs its action once
 * immediately. The bool wrappers either AND extra conditions into reads or invert the value on
 * both read and write. The action wrapper forwards its event subscriptions and writes straight to
 * the inner source.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;

namespace Mirivex.UICommon
{
  public enum DictionaryMode
  {
    Dictionary,
    Lookup,
    SingleEntity
  }

  public class ObservableValueActionWrapper<T> : IObservableValueSource<T>
  {
    private readonly IObservableValueSource<T> innerValueSource;
    public void FireValueChanged()
    {
      innerValueSource.FireValueChanged();
    }

    public event ValueActionHandler<T> ValueChanged
    {
      // Handlers attached here are attached to the inner source itself, so they receive the inner
      // source as sender.
      add => innerValueSource.ValueChanged += value;
      remove => innerValueSource.ValueChanged -= value;
    }

    public event EventHandler ValueSet
    {
      add => innerValueSource.ValueSet += value;
      remove => innerValueSource.ValueSet -= value;
    }

    public T Value
    {
      get => GetValueImpl();
      set => innerValueSource.Value = value;
    }

    /// <summary>
    /// Virtual hook so that subclasses can change reads while writes still go straight to the inner
    /// source.
    /// </summary>
    protected virtual T GetValueImpl() => innerValueSource.Value;

    private readonly List<Action<IObservableValueSource<T>>> actions = new List<Action<IObservableValueSource<T>>>();

    public ObservableValueActionWrapper(IObservableValueSource<T> innerValueSource)
    {
      this.innerValueSource = innerValueSource;
      // The wrapper subscribes once here, and every registered action runs from this handler.
      innerValueSource.ValueChanged += InnerValueSourceOnValueChanged;
    }

    public ObservableValueActionWrapper<T> OnChange(Action<IObservableValueSource<T>> action)
    {
      this.actions.Add(action);
      return this;
    }

    public ObservableValueActionWrapper<T> Sync(Action<IObservableValueSource<T>> updateAction)
    {
      // Runs the action at once so its target starts in step with the current value, then keeps it
      // for later changes.
      updateAction(innerValueSource);
      return OnChange(updateAction);
    }

    public ObservableValueActionWrapper<T> Sync<TSource>(TSource obj, System.Linq.Expressions.Expression<Func<TSource, T>> member)
    {
      // Only the member's name is kept, and each run writes the source's current value into that
      // member of obj.
      var mi = ReflectionHelper.GetMemberInfo(member);
      var memberName = mi.Name;

      Action<IObservableValueSource<T>> action = (x) =>
        ReflectionHelper.SetPropertyOrFieldValue(obj, memberName, x.Value);

      return Sync(action);
    }


    public void Sync()
    {
      DoActions();
    }

    private void InnerValueSourceOnValueChanged(object sender, ValueEventArgs<T> valueEventArgs)
    {
      DoActions();
    }

    private void DoActions()
    {
      // Actions receive the inner source, not this wrapper. So in the bool subclass, x.Value
      // inside an action ignores the And modifiers.
      foreach (var action in this.actions)
        action(innerValueSource);
    }
  }

  public class ObservableBoolValueActionWrapper : ObservableValueActionWrapper<bool>
  {
    private readonly List<Func<bool>> andModificators = new List<Func<bool>>();

    public ObservableBoolValueActionWrapper(IObservableValueSource<bool> innerValueSource) : base(innerValueSource)
    {
    }

    public ObservableBoolValueActionWrapper And(Func<bool> andFunction)
    {
      andModificators.Add(andFunction);
      return this;
    }
    protected override bool GetValueImpl()
    {
      // Example: the inner value is true and the modifiers return true then false, so the result
      // is false. Once the result is false, && short-circuits and later modifiers are not called.
      var valueRead = base.GetValueImpl();

      foreach (var ob in andModificators)
        valueRead = valueRead && ob();

      return valueRead;
    }
  }
  class ObservableBoolValueInvertWrapper : IObservableValueSource<bool>
  {
    readonly IObservableValueSource<bool> internalSource;
    public event ValueActionHandler<bool> ValueChanged;
    public event EventHandler ValueSet;

    public void FireValueChanged()
    {
      // Raised with this wrapper as sender and the inverted value.
      ValueChanged?.Invoke(this, this.Value);
    }

    public bool Value
    {
      get => !internalSource.Value;
      // Writing true stores false in the inner source, so the value reads back as written.
      set => internalSource.Value = !value;
    }

    public ObservableBoolValueInvertWrapper(IObservableValueSource<bool> internalSource)
    {
      this.internalSource = internalSource;
      internalSource.ValueChanged += InternalSourceOnValueChanged;
      // ValueSet is forwarded with the inner source's sender and arguments unchanged.
      internalSource.ValueSet += (s, e) => ValueSet?.Invoke(s, e);
    }

    private void InternalSourceOnValueChanged(Object sender, ValueEventArgs<bool> valueEventArgs)
    {
      ValueChanged?.Invoke(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(Value)));
    }
  }

  public static class ObservableValueActionWrapperCreator
  {
    public static ObservableValueActionWrapper<T> OnChange<T>(this IObservableValueSource<T> valueSource, Action<IObservableValueSource<T>> action)
    {
      return new ObservableValueActionWrapper<T>(valueSource).OnChange(action);
    }

    public static ObservableValueActionWrapper<T> Sync<TSource, T>(this IObservableValueSource<T> valueSource, TSource obj,
      System.Linq.Expressions.Expression<Func<TSource, T>> member)
    {
      return new ObservableValueActionWrapper<T>(valueSource).Sync<TSource>(obj, member);
    }

    public static ObservableBoolValueActionWrapper And(this IObservableValueSource<bool> valueSource, Func<bool> andFunction)
    {
      return new ObservableBoolValueActionWrapper(valueSource).And(andFunction);
    }

    public static IObservableValueSource<bool> Invert(this IObservableValueSource<bool> valueSource)
    {
      return new ObservableBoolValueInvertWrapper(valueSource);
    }

    /// <summary>
    /// The action runs only for changes that leave the value true; a change to false does nothing.
    /// </summary>
    public static IObservableValueSource<bool> OnTrue(this IObservableValueSource<bool> valueSource, Action action)
    {
      return OnChange(valueSource, x => { if (x.Value) action(); });
    }

    public static IObservableValueSource<bool> OnFalse(this IObservableValueSource<bool> valueSource, Action action)
    {
      return OnChange(valueSource, x => { if (!x.Value) action(); });
    }
  }
}
