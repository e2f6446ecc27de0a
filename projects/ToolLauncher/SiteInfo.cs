/*
 * Holds download settings for one tool and, once ValidateStringsAndSetUri runs, the resolved
 * download address and local file path used by the download form.
 */
using System;
using System.IO;

namespace ToolLauncher
{
    internal class SiteInfo
    {
        public string FileName { get; set; }

        public Uri NeededUri { get; private set; }

        public string DownloadUrlCommon { get; set; }

        public string DownloadUrlx32 { get; set; }

        public string DownloadUrlx64 { get; set; }

        public string DownloadFileName { get; set; }

        public string DownloadDirectory { get; set; }

        public string OpenInBrowserDownloadPage { get; set; }

        /// <summary>
        /// Throws ArgumentNullException when the fallback page is empty. DownloadUrlCommon wins
        /// when set; otherwise the URL for the system's bitness is used. A null or malformed string
        /// makes the Uri constructor throw to the caller, leaving FileName unchanged.
        /// </summary>
        public void ValidateStringsAndSetUri()
        {
            if (string.IsNullOrEmpty(OpenInBrowserDownloadPage))
            {
                throw new ArgumentNullException("OpenInBrowserDownloadPage");
            }

            //выбираем uri из стрингов, приоритет у общего Uri
            var uriString = Environment.Is64BitOperatingSystem ? DownloadUrlx64 : DownloadUrlx32;
            var neededUriString = string.IsNullOrEmpty(DownloadUrlCommon) ? uriString : DownloadUrlCommon;

            try
            {
                NeededUri = new Uri(neededUriString);
            }
            catch
            {
                throw;
            }

            FileName = GetDownloadFileName();
        }

        /// <summary>
        /// Without DownloadFileName the last segment of the URI path is used: a path ending in
        /// /files/setup.exe with DownloadDirectory Tools gives Tools\setup.exe.
        /// </summary>
        private string GetDownloadFileName()
        {
            var downloadFileName = string.IsNullOrEmpty(DownloadFileName)
                                 ? Path.GetFileName(NeededUri.LocalPath)
                                 : DownloadFileName;

            return string.IsNullOrEmpty(DownloadDirectory)
                ? downloadFileName
                : Path.Combine(DownloadDirectory, downloadFileName);
        }
    }
}
