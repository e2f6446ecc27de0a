/*
 * Fetches and launches the client installer when the client's commit differs from the server's.
 * NeedUpdate compares the two commit strings. PrepareUpdate gets the installer bytes for the linux
 * flag, empties the temp directory, writes the bytes to a new randomly named .exe and keeps that
 * path in tempFileName. StartInstaller runs that file with a /LOG argument, so PrepareUpdate must
 * run first because it is the only place tempFileName is set.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using ApplicationsConstants;
using Costs.ClientApi.ServerInteraction.Services;
using Mirivex.Clr;
using Mirivex.Helpers;

namespace Costs.Presentation
{
	public class AutoUpdater
	{
		private readonly IClientInstallerService clientInstallerService;
		private readonly string serverCommit;
		private readonly string clientCommit;
		private readonly bool linux;
		private readonly ILog log;
		private string tempFileName;

		public AutoUpdater(IClientInstallerService clientInstallerService, string serverCommit, string clientCommit, bool linux, ILog log)
		{
			this.clientInstallerService = clientInstallerService;
			this.serverCommit = serverCommit;
			this.clientCommit = clientCommit;
			this.linux = linux;
			this.log = log;
		}

		public bool NeedUpdate()
		{
			// Any difference between the commits counts as needing an update, not just a newer
			// server commit.
			return serverCommit != clientCommit;
		}

		public void PrepareUpdate()
		{
			byte[] clientInstaller;
			try
			{
				clientInstaller = clientInstallerService.GetFile(linux);
			}
			catch (Exception)
			{
				log.Error("Не найден инсталлятор клиента. linux={0}", linux);
				throw;
			}
			if (clientInstaller == null)
				throw new Exception($"Не найден файл инсталлятора клиента. linux={linux}");

			var tempDirName = CostsPaths.TmpExeDir(Application.ProductName);
			// Clearing the directory removes installers left by earlier runs before the new file
			// is written.
			FileSystemUtils.ClearDirectory(Directory.CreateDirectory(tempDirName));
			tempFileName = Path.Combine(tempDirName, Guid.NewGuid() + ".exe");
			log.Debug("Запись инсталлятора клиента в файл {0}. Length = {1} linux = {2}", tempFileName, clientInstaller.Length, linux);
			BinaryWriter fWriter = new BinaryWriter(new FileStream(tempFileName, FileMode.Create));
			fWriter.Write(clientInstaller);
			fWriter.Close();
		}

		public void StartInstaller()
		{
			log.Debug("StartInstaller");
			try
			{
				var localLogsDir = CostsPaths.GetLocalLogsDir();
				if (!Directory.Exists(localLogsDir)) Directory.CreateDirectory(localLogsDir);

				var logFileName = Path.Combine(localLogsDir, $"client-inno-{DateTime.Now:yyyyMMdd-HHmmss}.log");

				Process.Start(new ProcessStartInfo(tempFileName, $"/LOG=\"{logFileName}\"") { ErrorDialog = false });
			}
			catch (Exception e)
			{
				log.Error("{0}", e);
				throw;
			}
		}
	}
}
