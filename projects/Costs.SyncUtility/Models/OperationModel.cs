using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Costs.SyncUtility.Models
{
	/// <summary>
	/// Base of the utility's long operations: runs DoBackgroundWork off the window's thread with a
	/// cancellation token, reports the current step and progress, stops and starts the product's
	/// services around the work, and shows its messages over the owner window.
	/// </summary>
	public abstract class OperationModel : IViewModel, INotifyPropertyChanged
	{
		private const string CostsServiceName = "Mirivex CostsService";
		private const string MySqlServiceName = "MySQLMirivex";

		private CancellationTokenSource _cancellationTokenSource;
		private string _name;
		private double _progress;
		private string _currentOperation;
		private bool _isRunning;

		protected OperationModel()
		{
			Dispatcher = Dispatcher.CurrentDispatcher;
			CancelCommand = new OperationCommand(() => _cancellationTokenSource?.Cancel()) { CanExecute = false };
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public Window View { get; private set; }

		public Dispatcher Dispatcher { get; }

		public OperationCommand CancelCommand { get; }

		public string Name
		{
			get { return _name; }
			protected set { _name = value; OnPropertyChanged(nameof(Name)); }
		}

		/// <summary>
		/// Percent done, 0 to 100.
		/// </summary>
		public double Progress
		{
			get { return _progress; }
			protected set { _progress = value; OnPropertyChanged(nameof(Progress)); }
		}

		public string CurrentOperation
		{
			get { return _currentOperation; }
			private set { _currentOperation = value; OnPropertyChanged(nameof(CurrentOperation)); }
		}

		public bool IsRunning
		{
			get { return _isRunning; }
			private set { _isRunning = value; OnPropertyChanged(nameof(IsRunning)); }
		}

		/// <summary>
		/// Starts the background work; the owner's window becomes this operation's window for its
		/// messages. A second call while the work runs is ignored.
		/// </summary>
		public virtual void Run(IViewModel owner)
		{
			if (IsRunning)
				return;

			View = owner?.View;
			_cancellationTokenSource = new CancellationTokenSource();
			var token = _cancellationTokenSource.Token;
			IsRunning = true;
			CancelCommand.CanExecute = true;
			Task.Run(() =>
			{
				try
				{
					DoBackgroundWork(token);
				}
				catch (OperationCanceledException ex)
				{
					ShowError(ex.Message);
				}
				catch (Exception ex)
				{
					ShowError(ex.Message);
				}
				finally
				{
					Dispatcher.Invoke(() =>
					{
						CancelCommand.CanExecute = false;
						IsRunning = false;
					});
				}
			});
		}

		protected abstract void DoBackgroundWork(CancellationToken cancellationToken);

		protected void SetCurrentOperation(string text)
		{
			CurrentOperation = text;
		}

		protected void SetProgress(double percent)
		{
			Progress = percent;
		}

		/// <summary>
		/// Stops the server service, then the database service. False, after showing why, when
		/// either does not stop.
		/// </summary>
		protected bool StopServices()
		{
			try
			{
				SetCurrentOperation("Остановка службы " + CostsServiceName);
				if (Utility.IsServiceExist(CostsServiceName))
					Utility.StopService(CostsServiceName);
				SetCurrentOperation("Остановка службы " + MySqlServiceName);
				if (Utility.IsServiceExist(MySqlServiceName))
					Utility.StopService(MySqlServiceName);
				return true;
			}
			catch (Exception ex)
			{
				ShowError("Ошибка! Не удалось остановить службы: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Starts the database service, then the server service. False, after showing why, when
		/// either does not start.
		/// </summary>
		protected bool StartServices()
		{
			try
			{
				SetCurrentOperation("Запуск службы " + MySqlServiceName);
				if (Utility.IsServiceExist(MySqlServiceName))
					Utility.StartService(MySqlServiceName);
				SetCurrentOperation("Запуск службы " + CostsServiceName);
				if (Utility.IsServiceExist(CostsServiceName))
					Utility.StartService(CostsServiceName);
				return true;
			}
			catch (Exception ex)
			{
				ShowError("Ошибка! Не удалось запустить службы: " + ex.Message);
				return false;
			}
		}

		protected void ShowError(string message)
		{
			SetCurrentOperation(message);
			ShowBox(message, MessageBoxImage.Error);
		}

		protected void ShowMessage(string message)
		{
			SetCurrentOperation(message);
			ShowBox(message, MessageBoxImage.Information);
		}

		private void ShowBox(string message, MessageBoxImage image)
		{
			Dispatcher.Invoke(() =>
			{
				if (View != null)
					MessageBox.Show(View, message, SyncUtilityConstants.AppTitle, MessageBoxButton.OK, image);
				else
					MessageBox.Show(message, SyncUtilityConstants.AppTitle, MessageBoxButton.OK, image);
			});
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
