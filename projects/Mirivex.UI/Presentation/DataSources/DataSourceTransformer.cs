/*
 * Exposes an inner data source of one type as a data source of another type by converting values
 * in both directions with two supplied functions. Reads convert inner to outer, and writes convert
 * outer to inner. Each inner ValueChanged is raised again with the converted value, keeping the
 * validity and error message. ValueSet, reset, validation display and IsValid are passed straight
 * through to the inner source.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Presentation.DataSources
{
	public class DataSourceTransformer<TIn, TOut> : IDataSource<TOut>
	{
		[NotNull] private readonly IDataSource<TIn> _innerDataSource;
		[NotNull] private readonly Func<TIn, TOut> _transformInOut;
		[NotNull] private readonly Func<TOut, TIn> _transformOutIn;

		public event EventHandler ValueSet;

		/// <summary>
		/// This reaches the inner source only when it implements IObservableValueProvider;
		/// otherwise the call does nothing.
		/// </summary>
		public void FireValueChanged()
		{
			(_innerDataSource as IObservableValueProvider<TIn>)?.FireValueChanged();
		}

		public DataSourceTransformer(
			[NotNull] IDataSource<TIn> innerDataSource
			, [NotNull] Func<TIn, TOut> transformInOut
			, [NotNull] Func<TOut, TIn> transformOutIn
		)
		{
			// The empty handler lets the lambda below invoke ValueChanged without a null check.
			ValueChanged += delegate { };
			if (innerDataSource == null) throw new ArgumentNullException(nameof(innerDataSource));
			if (transformInOut == null) throw new ArgumentNullException(nameof(transformInOut));
			if (transformOutIn == null) throw new ArgumentNullException(nameof(transformOutIn));

			_innerDataSource = innerDataSource;
			_transformInOut = transformInOut;
			_transformOutIn = transformOutIn;
			// Invalid inner states are converted too, so transformInOut must accept whatever value
			// an invalid state carries.
			_innerDataSource.ValueChanged += (sender, args) =>
				ValueChanged(this, args.ValueState.IsValid
					? new ValueEventArgs<TOut>(ValueState<TOut>.Valid(_transformInOut(args.ValueState.Value)))
					: new ValueEventArgs<TOut>(ValueState<TOut>.NotValid(args.ValueState.ErrorMessage,
						_transformInOut(args.ValueState.Value))));

			_innerDataSource.ValueSet += (s, e) => { ValueSet?.Invoke(s, e); };
		}

		TOut IValueProvider<TOut>.Value => ((IObservableValueSource<TOut>)this).Value;

		public event ValueActionHandler<TOut> ValueChanged;

		TOut IObservableValueSource<TOut>.Value
		{
			get => _transformInOut(_innerDataSource.Value);
			set => _innerDataSource.Value = _transformOutIn(value);
		}

		public void ResetToDefault()
		{
			_innerDataSource.ResetToDefault();
		}

		public void ShowUserValidationResult()
		{
			_innerDataSource.ShowUserValidationResult();
		}

		public bool IsValid => _innerDataSource.IsValid;
	}
}
