/*
 * Wraps a hidden process started without the shell, so its output and error text can be collected
 * into caller-supplied streams and the run can be cancelled through a token. Callers configure
 * redirection first, then call Start, then Wait, then read ExitCode. Redirection must come before
 * Start because InternalStart only begins the asynchronous readers for streams already marked as
 * redirected. Data events feed TryWriteStream, which encodes each line into the matching stream.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Costs.DbConnectivity
{
	/// <summary>
	/// обертка процесса утилиты mysql
	/// </summary>
	public class MysqlCmdProcessWrapper : IDisposable
	{
		private readonly Process process;

		private Stream outputStream;
		private Stream errorStream;
		/// <summary>
		/// Set only by CancelCallback, so Wait can tell a killed process from one that exited on
		/// its own.
		/// </summary>
		private bool cancelled;

		/// <summary>
		/// Process.ExitCode throws until the process has exited, so read this only after Wait.
		/// </summary>
		public int ExitCode
		{
			get
			{
				return process.ExitCode;
			}
		}

		Encoding outputEncoding = Encoding.UTF8;
		Encoding errorEncoding = Encoding.UTF8;

		public MysqlCmdProcessWrapper(string exePath, string arguments)
		{
			this.process = new Process();
			process.StartInfo.FileName = exePath;
			process.StartInfo.Arguments = arguments;
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			process.StartInfo.CreateNoWindow = true;
		}

		public MysqlCmdProcessWrapper(string exePath, string arguments, Mirivex.Clr.ILog log)
			: this(exePath, arguments)
		{
			log?.Debug("Утилита: {0}", exePath);
		}

		public MysqlCmdProcessWrapper Wait()
		{
			// The parameterless WaitForExit also waits for the asynchronous output and error
			// readers to finish, so the redirected streams are complete when it returns.
			process.WaitForExit();
			if (cancelled)
			{
				throw new TaskCanceledException("Отменено");
			}
			return this;
		}

		public MysqlCmdProcessWrapper Start(CancellationToken token)
		{
			token.Register(CancelCallback);

			InternalStart();

			return this;
		}

		public MysqlCmdProcessWrapper Start()
		{
			InternalStart();

			return this;
		}

		private void InternalStart()
		{
			process.Start();

			if (process.StartInfo.RedirectStandardOutput)
			{
				process.BeginOutputReadLine();
			}

			if (process.StartInfo.RedirectStandardError)
			{
				process.BeginErrorReadLine();
			}
		}

		void CancelCallback()
		{
			if (process != null && !process.HasExited)
			{
				cancelled = true;
				process.Kill();
			}
		}

		/// <summary>
		/// ожидает что переданный стрим является пустым и имеет позицию на 0
		/// </summary>
		public MysqlCmdProcessWrapper RedirectOutput(Stream redirectStream, Encoding encoding)
		{
			process.StartInfo.RedirectStandardOutput = true;
			process.StartInfo.StandardOutputEncoding = encoding;
			process.EnableRaisingEvents = true;
			
			this.outputEncoding = encoding;
			this.outputStream = redirectStream;

			process.OutputDataReceived += ProcessOnOutputDataReceived;

			return this;
		}

		/// <summary>
		/// ожидает что переданный стрим является пустым и имеет позицию на 0
		/// </summary>
		public MysqlCmdProcessWrapper RedirectError(Stream redirectStream, Encoding encoding)
		{
			process.StartInfo.RedirectStandardError = true;
			process.StartInfo.StandardErrorEncoding = encoding;
			process.EnableRaisingEvents = true;
			
			this.errorEncoding = encoding;
			this.errorStream = redirectStream;

			process.ErrorDataReceived += ProcessOnErrorDataReceived;

			return this;
		}

		void ProcessOnErrorDataReceived(object sender, DataReceivedEventArgs args)
		{
			TryWriteStream(args, errorStream, errorEncoding);
		}

		void ProcessOnOutputDataReceived(object sender, DataReceivedEventArgs args)
		{
			TryWriteStream(args, outputStream, outputEncoding);
		}

		void TryWriteStream(DataReceivedEventArgs args, Stream stream, Encoding encoding)
		{
			if (stream != null && stream.CanWrite && args.Data != null)
			{
				// Data is a line without its terminator and is written as is, so several output
				// lines end up joined. For a one-value query the stream holds just the value, for
				// example "1".
				var data = encoding.GetBytes(args.Data);
				stream.Write(data, 0, data.Length);
			}
		}

		public void Dispose()
		{
			if (process != null)
			{
				process.Dispose();
			}
		}

		public void OutputToFile(string backupPackPath)
		{
			File.WriteAllText(backupPackPath, process.StandardOutput.ReadToEnd(), this.outputEncoding);
		}
	}
}
