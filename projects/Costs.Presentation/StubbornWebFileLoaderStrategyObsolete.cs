/*
 * Downloads a file over HTTP and resumes it across retries. Download makes up to the strategy's
 * MaxAttemptsCount attempts and sleeps WaitForRetry after each failure whose DownloadException
 * allows a retry. Each attempt appends to the destination file starting from the file's current
 * length, using a range request, and raises progress as it writes. DownloadAsync runs Download on
 * a new thread and raises Completed with the exception, or with null on success. Setting Cancelled
 * makes the next check throw a DownloadException that allows no retry.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using Costs.Infrastructure;
using Mirivex.Clr;
using Mirivex.Presentation;

namespace Costs.Presentation {
	/// <summary>
	/// Defaults to five attempts with a five-second wait between them.
	/// </summary>
	public class StubbornWebFileLoaderStrategyObsolete {
		private int _maxAttemptsCount = 5;

		public int MaxAttemptsCount {
			get { return _maxAttemptsCount; }
			set {
				// Rejecting values below 1 keeps at least one attempt in the retry loop.
				if (value < 1) {
					throw new ArgumentOutOfRangeException();
				}
				_maxAttemptsCount = value;
			}
		}

		private TimeSpan _waitForRetry = new TimeSpan(0, 0, 0, 5);

		public TimeSpan WaitForRetry {
			get { return _waitForRetry; }
			set { _waitForRetry = value; }
		}
	}

	public class StubbornWebFileLoaderObsolete {
		private readonly ILog _logger;
		/// <summary>
		/// The empty default delegate lets Completed be raised without a null check.
		/// </summary>
		public event EntityActionHandler<DownloadException> Completed = delegate {};

		public StubbornWebFileLoaderObsolete(ILog logger) {
			_logger = new LogSelectorProxy(logger ?? new DummyLogger(), "[StubbornWebFileLoader] ");
		}

		public bool Cancelled { get; set; }

		private void CheckCancelled() {
			if (Cancelled) {
				// The false retry flag makes Download rethrow at once instead of trying again.
				throw new DownloadException(false, null, "Операция отменена пользователем");
			}
		}

		/// <summary>
		/// ContentLength is set from the first response only and is kept for the instance's later
		/// attempts.
		/// </summary>
		public long? ContentLength { get; private set; }
		public long? Downloaded { get; private set; }

		private void OnDownloadProgressChanged() {
			if (PercentChanged != null) {
				// For example, 3000 downloaded of 12000 gives 300000 / 12000 = 25; an unknown or
				// zero length reports 0.
				int progressPercentage = (ContentLength != null && Downloaded != null && ContentLength != 0) ? (int) ((Downloaded*100)/ContentLength) : 0;
				PercentChanged(new ProgressChangedEventArgs(progressPercentage, null));
			}
		}

		public event Action<ProgressChangedEventArgs> PercentChanged;

		public void DownloadAsync(string sourceUrl, string destinationFile, StubbornWebFileLoaderStrategyObsolete strategy) {
			_logger.Info("Загрузка файла c URL '{0}' в локальный файл '{1}'.", sourceUrl, destinationFile);
			var startParams = new ThreadStartParams {
				SourceUrl = sourceUrl,
				DestinationFile = destinationFile,
				Strategy = strategy
			};
			// Each call starts its own thread, and Completed is raised on that thread.
			var thread = new Thread(InnerDownload);
			thread.Start(startParams);
		}

		private void InnerDownload(object @params) {
			DownloadException downloadException = null;
			try {
				var p = (ThreadStartParams) @params;
				Download(p.SourceUrl, p.DestinationFile, p.Strategy);
			} catch (DownloadException ex) {
				downloadException = ex;
			}

			//отрабатываем asynch-блок
			Completed(this, new EntityEventArgs<DownloadException>(downloadException));
		}

		public void Download(string sourceUrl, string destinationFile, StubbornWebFileLoaderStrategyObsolete strategy) {
			var _strategy = strategy ?? new StubbornWebFileLoaderStrategyObsolete();
			for (int i = 1; i <= _strategy.MaxAttemptsCount; i++) {
				CheckCancelled();
				try {
					DownloadFile(sourceUrl, destinationFile);
				} catch (DownloadException ex) {
					// An exception that allows no retry, such as cancellation or a file that
					// cannot be opened, stops the loop at once.
					if (!ex.RetryMakeSence) {
						throw;
					}
					// A retryable failure sleeps even after the last attempt, before the loop
					// gives up.
					Thread.Sleep(_strategy.WaitForRetry);
					continue;
				}
				return;
			}
			// Reached only when every attempt failed retryably; with 5 attempts this follows five
			// failures and five waits.
			var ex2 = new DownloadException(false, null, "Исчерпано число попыток загрузить файл: {0}.", _strategy.MaxAttemptsCount);
			_logger.Info(ex2.Message);
			throw ex2;
		}

		private void DownloadFile(string sourceUrl, string destinationFile) {
			_logger.Info("Попытка загрузки файла: URL - '{0}', имя файла на диске - '{1}'.", sourceUrl, destinationFile);
			try {
				long startPoint;
				// startPoint is the length of any partial file from an earlier attempt, so the
				// download resumes from there.
				using (var fileStream = GetFileStream(destinationFile, out startPoint)) {
					Downloaded = startPoint;
					var request = (HttpWebRequest) WebRequest.Create(sourceUrl);
					request.AddRange(startPoint);
					using (var response = request.GetResponse()) {
						if (ContentLength == null) {
							// The response reports only the remaining bytes, so startPoint is
							// added: 4000 bytes on disk plus 6000 remaining gives 10000.
							ContentLength = response.ContentLength + startPoint;
						}
						using (var responseStream = response.GetResponseStream()) {
							if (responseStream == null) {
								throw new Exception("response == null");
							}
							const int blockSize = 1024*8;
							var buffer = new byte[blockSize];
							int bytesRead = 0;
							int tryeCount = 0;
							do {
								bytesRead = responseStream.Read(buffer, 0, buffer.Length);
								// Counts consecutive empty reads with 500 ms pauses; the seventh
								// empty read in a row breaks out, after six pauses.
								if (bytesRead == 0) {
									//Что то затупили на сервере, прерываемся:
									if (tryeCount > 5) {
										break;
									}
									tryeCount++;
									Thread.Sleep(500);
								} else {
									tryeCount = 0;
								}
								fileStream.Write(buffer, 0, bytesRead);
								Downloaded += bytesRead;
								OnDownloadProgressChanged();
								CheckCancelled();
							} while (Downloaded != ContentLength);
							// Breaking out on empty reads leaves a short file, which is reported
							// as retryable so the next attempt resumes it.
							if (Downloaded != ContentLength) {
								_logger.Info("Внимание! кол-во скачанных байт не равно длине файла. Поток считан нештатно.");
								throw new DownloadException(true, null, "Поток считан не полностью.");
							}
						}
					}
				}
			} catch (DownloadException e) {
				// Cancellation and incomplete-stream errors are rethrown unchanged, so they keep
				// their own retry flag.
				_logger.Error("Ошибка при загрузке файла - {0}.", e.Message);
				throw;
			} catch (Exception e) {
				_logger.Error("Ошибка при загрузке файла - {0}. Будет предпринята попытка повторной загрузки.", e.Message);
				// Any other failure, such as a network error or a null stream, is wrapped as
				// retryable.
				throw new DownloadException(true, e);
			} finally {
				// Logs the byte counts whether the attempt succeeded or failed.
				_logger.Info("Считано байт {0} из {1} при загрузке файла {2}", Downloaded.GetValueOrDefault(), ContentLength.GetValueOrDefault(), sourceUrl);
			}
		}

		private FileStream GetFileStream(string destinationFile, out long startPoint) {
			try {
				startPoint = 0;
				var needAppend = File.Exists(destinationFile);
				if (needAppend) {
					var file = new FileInfo(destinationFile);
					startPoint = file.Length;
				}
				FileMode fileMode = needAppend ? FileMode.Append : FileMode.Create;

				// FileShare.ReadWrite lets other code open the file while it is being written.
				return new FileStream(destinationFile, fileMode, FileAccess.Write, FileShare.ReadWrite);
			} catch (Exception ex) {
				_logger.Error("Ошибка при получении потока для записи файла - {0}. Файл - '{1}'.", ex.Message, destinationFile);
				// A file that cannot be opened is not retried.
				throw new DownloadException(false, ex);
			}
		}

		/// <summary>
		/// Bundles the arguments because a parameterized thread start passes a single object.
		/// </summary>
		private class ThreadStartParams {
			public string SourceUrl;
			public string DestinationFile;
			public StubbornWebFileLoaderStrategyObsolete Strategy;
		}
	}

	public class DownloadException : Exception {
		public bool RetryMakeSence { get; private set; }

		/// <summary>
		/// The message is built with String.Format from message and args.
		/// </summary>
		public DownloadException(bool retryMakeSence, Exception innerException, string message, params object[] args) : base(String.Format(message, args), innerException) {
			RetryMakeSence = retryMakeSence;
		}

		/// <summary>
		/// The "{0}" format makes the message the inner exception's string form.
		/// </summary>
		public DownloadException(bool retryMakeSence, Exception innerException) : this(retryMakeSence, innerException, "{0}", innerException) {}
	}
}
