/*
 * Forwards calls to a replaceable inner data source and relays its ValueChanged, ValueSet and
 * activator events. Writes and resets made through the wrapper are bracketed by an update counter.
 * Inner changes raised while the counter is above zero are recorded but not raised again, and
 * EndUpdate raises ValueSet afterwards. IsValid can also reject null through the NotNull/Null
 * switches.
 */
using System;
using Mirivex.UICommon;

namespace Mirivex.Presentation.DataSources
{
	public class DataSourceWrapper<T> : IActivableDataSource<T>
	{
		private IDataSource<T> innerDataSource;
		int _updateLevel = 0;
		/// <summary>
		/// This holds the last state the inner source reported; nothing is raised again until the
		/// inner source has reported at least once.
		/// </summary>
		ValueState<T> lastValueState = null;

		public event EventHandler ValueSet;

		public void FireValueChanged()
			=> ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(this.Value)));

		public event ValueActionHandler<bool> ActivatorValueChanged;

		public event ValueActionHandler<T> ValueChanged = delegate { };

		protected bool allowNulls = true;

		public DataSourceWrapper(IDataSource<T> innerDataSource)
		{
			InnerDataSource = innerDataSource;
			// Only the constructor's inner source gets an activator relay; a source assigned later
			// needs another call, and each call adds one more relay.
			SubscribeToInnerActivatorValueChanged();
		}

		public DataSourceWrapper()
			: this(new DummyDataSource<T>())
		{
		}

		public IDataSource<T> InnerDataSource
		{
			get => this.innerDataSource;
			set
			{
				// The old source is unsubscribed first, so a replaced source no longer reaches
				// this wrapper.
				if (this.innerDataSource != null)
				{
					this.innerDataSource.ValueChanged -= innerDataSource_ValueChanged;
					this.innerDataSource.ValueSet -= innerDataSource_ValueSet;
				}

				this.innerDataSource = value;
				if (this.innerDataSource != null)
				{
					this.innerDataSource.ValueChanged += innerDataSource_ValueChanged;
					this.innerDataSource.ValueSet += innerDataSource_ValueSet;
				}
			}
		}

		public void SubscribeToInnerActivatorValueChanged()
		{
			if (this.innerDataSource is IActivableDataSource<T> activableDataSource)
			{
				activableDataSource.ActivatorValueChanged += (s, e) => { ActivatorValueChanged?.Invoke(s, e); };
			}
		}

		private void innerDataSource_ValueChanged(object sender, ValueEventArgs<T> e)
		{
			lastValueState = e.ValueState;
			InnerValueChanged();
		}

		private void innerDataSource_ValueSet(object sender, EventArgs e)
		{
			ValueSet?.Invoke(sender, e);
		}

		public T Value
		{
			get => this.innerDataSource.Value;
			set
			{
				// Example: if the inner source raises ValueChanged during this write, _updateLevel
				// is 1, so the state is stored but not raised; EndUpdate then raises ValueSet.
				this.BeginUpdate();
				try
				{
					this.innerDataSource.Value = value;
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		public void ResetToDefault()
		{
			BeginUpdate();
			try
			{
				this.innerDataSource.ResetToDefault();
			}
			finally
			{
				EndUpdate();
			}
		}

		public void ShowUserValidationResult()
		{
			this.innerDataSource.ShowUserValidationResult();
		}

		public bool IsValid
		{
			get
			{
				// With nulls disallowed, a null value is invalid even when the inner source
				// reports valid.
				if (!allowNulls && this.innerDataSource.Value == null)
				{
					return false;
				}

				return this.innerDataSource.IsValid;
			}
		}

		public DataSourceWrapper<T> NotNull()
		{
			allowNulls = false;
			return this;
		}

		public DataSourceWrapper<T> Null()
		{
			allowNulls = true;
			return this;
		}

		private void BeginUpdate()
		{
			_updateLevel++;
		}

		private void EndUpdate()
		{
			_updateLevel--;
			// An unpaired call resets the counter to zero before throwing, so later updates still
			// balance.
			if (_updateLevel < 0)
			{
				_updateLevel = 0;
				throw new Exception("Метод EndUpdate может быть вызван только в паре с BeginUpdate");
			}

			InnerValueSet();
		}

		private void InnerValueSet()
		{
			ValueSet?.Invoke(this, EventArgs.Empty);
		}

		private void InnerValueChanged()
		{
			if (lastValueState == null)
				return;
			if (_updateLevel == 0)
				this.ValueChanged?.Invoke(this, new ValueEventArgs<T>(lastValueState));
		}
	}

	[Obsolete("лучше использовать DataSourceWrapper<T> как в Контракт")]
	public class DataSourceWrapperBad<T, TView> : DataSourceWrapper<T>
	{
		[Obsolete("лучше использовать DataSourceWrapper<T> как в Контракт")]
		public TView View { get; private set; }

		public DataSourceWrapperBad(TView view)
		{
			this.View = view;
		}

		public new DataSourceWrapperBad<T, TView> NotNull()
		{
			allowNulls = false;
			return this;
		}

		public new DataSourceWrapperBad<T, TView> Null()
		{
			allowNulls = true;
			return this;
		}
	}
}
