/*
 * Starts an installer executable, adding silent switches in hidden mode, and returns without
 * waiting for it to finish.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Mirivex.Clr;

namespace Costs.UpdateUtilititiesLib
{
	public class UpdateInstaller
	{
		public UpdateInstaller(ILog logger)
		{
			_logger = logger;
		}

		public void InstallUpdate(string updateFilePath, bool hiddenMode)
		{
			// A missing file is only logged: nothing starts and no exception is raised.
			if (!File.Exists(updateFilePath))
			{
				_logger.Error("Не найден файл инсталлятора '{0}'", updateFilePath);
				return;
			}
			var operationsStr = hiddenMode ? "/VERYSILENT /SUPPRESSMSGBOXES" : "";
			operationsStr ??= "";
			_logger.Info("Попытка установки скачaнного обновления.file: {0} {1}", updateFilePath, operationsStr);
			try
			{
				Process.Start(new ProcessStartInfo(updateFilePath, operationsStr));
			}
			catch (Win32Exception e)
			{
				// Errors starting the process are logged and rethrown to the caller.
				_logger.Error("Ошибка создания процесса. {0}", e);
				throw;
			}
		}

		private ILog _logger;
	}
}
