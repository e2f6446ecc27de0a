/*
 * Downloads one file to the local path held by a SiteInfo while showing progress, then closes
 * itself. OnLoad starts an asynchronous WebClient download; progress events move the bar, and the
 * completion event either marks success or takes the failure path. Any failure, whether thrown at
 * start or reported on completion, is logged, opens the fallback download page and deletes a
 * partial file.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace ToolLauncher
{
    internal class DownloadForm : Form
    {
        private readonly string _helpToolName;
        private readonly SiteInfo _siteInfo;
        private readonly WebClient _webClient;

        /// <summary>
        /// True only after a download completed with no error and no cancellation; it stays false
        /// on every failure path.
        /// </summary>
        public bool DownloadSucceeded { get; private set; }

        public DownloadForm(string helpToolName, SiteInfo siteInfo)
        {
            InitializeComponent();
            _helpToolName = helpToolName;
            _siteInfo = siteInfo;
            _webClient = new WebClient();
            _webClient.DownloadFileCompleted += WebClientOnDownloadFileCompleted;
            _webClient.DownloadProgressChanged += WebClientOnDownloadProgressChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = string.Format("Загрузка {0}.", _helpToolName);
            try
            {
                // A bare file name has an empty directory part, so a folder is created only when
                // the path names one.
                var downloadDirectory = Path.GetDirectoryName(_siteInfo.FileName);
                if (!string.IsNullOrWhiteSpace(downloadDirectory))
                {
                    Directory.CreateDirectory(downloadDirectory);
                }

                // Returns at once; WebClient raises its events on the UI thread that started it,
                // so the handlers can touch controls directly.
                _webClient.DownloadFileAsync(_siteInfo.NeededUri, _siteInfo.FileName);
            }
            catch (Exception ex)
            {
                // Errors thrown while preparing or starting the download take the same failure
                // path, then the form closes because the download never began.
                HandleDownloadFailure(ex);
                Close();
            }
        }

        private void WebClientOnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs args)
        {
            // ProgressPercentage runs from 0 to 100, matching the bar's default Maximum.
            progressBar.Value = args.ProgressPercentage;
        }

        private void WebClientOnDownloadFileCompleted(object sender, AsyncCompletedEventArgs args)
        {
            if (args.Error != null || args.Cancelled)
            {
                // A cancelled download carries no Error, so a cancellation exception is
                // substituted to give the log something to record.
                HandleDownloadFailure(args.Error ?? new OperationCanceledException());
            }
            else
            {
                DownloadSucceeded = true;
            }

            Close();
        }

        /// <summary>
        /// Logs the failure, opens the fallback page through the shell, then removes any partial
        /// file; if the page cannot be opened, that error is logged and shown in a message box.
        /// </summary>
        private void HandleDownloadFailure(Exception ex)
        {
            ToolLauncherLogger.WriteException(string.Format("Не удалось загрузить {0} по адресу {1}.", _helpToolName, _siteInfo.NeededUri), ex);

            try
            {
                Process.Start(_siteInfo.OpenInBrowserDownloadPage);
                ToolLauncherLogger.Write("Открыта browser fallback ссылка: " + _siteInfo.OpenInBrowserDownloadPage + ".");
            }
            catch (Exception openInBrowserException)
            {
                ToolLauncherLogger.WriteException("Не удалось открыть browser fallback для " + _helpToolName + ".", openInBrowserException);
                MessageBox.Show(string.Format("Не удалось открыть ссылку на {0}: {1}", _helpToolName, openInBrowserException.Message),
                                "Ошибка",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            TryDeletePartiallyDownloadedFile();
        }

        private void TryDeletePartiallyDownloadedFile()
        {
            try
            {
                if (File.Exists(_siteInfo.FileName))
                {
                    File.Delete(_siteInfo.FileName);
                }
            }
            catch (Exception ex)
            {
                ToolLauncherLogger.WriteException("Не удалось удалить частично загруженный файл " + _siteInfo.FileName + ".", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            progressBar = new ProgressBar();
            SuspendLayout();
            progressBar.Location = new System.Drawing.Point(12, 12);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(398, 23);
            progressBar.Step = 1;
            progressBar.TabIndex = 0;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(422, 72);
            ControlBox = false;
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "LoadForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Загрузка AmmyAdmin";
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private ProgressBar progressBar;
    }
}
