// Stands in for the Windows Image Acquisition (WIA) automation classes that WIAScanner uses (DeviceManager,
// DeviceInfo, Property, CommonDialog, ImageFile), which have no COM server off Windows. Scanners are reached
// through SANE's scanimage command when it is installed; without it no scanner is found.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace WIA
{
    /// <summary>
    /// Lists the attached scanners.
    /// </summary>
    public class DeviceManager
    {
        public IEnumerable<DeviceInfo> DeviceInfos => Sane.ListDevices();
    }

    /// <summary>
    /// An attached device with its properties ("Name" is the device id, "Description" what it is).
    /// </summary>
    public class DeviceInfo
    {
        public DeviceInfo(string deviceId, string description)
        {
            DeviceID = deviceId;
            Type = WiaDeviceType.ScannerDeviceType;
            Properties = new List<Property>
            {
                new Property("Name", deviceId),
                new Property("Description", description)
            };
        }

        public string DeviceID { get; }

        public WiaDeviceType Type { get; }

        public List<Property> Properties { get; }
    }

    public class Property
    {
        public Property(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    /// <summary>
    /// A scanned image kept in a temporary file.
    /// </summary>
    public class ImageFile
    {
        private readonly string _path;

        internal ImageFile(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Writes the image to a new file; an existing file is not overwritten.
        /// </summary>
        public void SaveFile(string fileName)
        {
            File.Copy(_path, fileName, false);
        }
    }

    /// <summary>
    /// Acquires an image from the first scanner, without a device dialog.
    /// </summary>
    public class CommonDialog
    {
        /// <summary>
        /// Null when there is no scanner or the scan fails (unless cancelError asks for an exception).
        /// </summary>
        public ImageFile ShowAcquireImage(WiaDeviceType deviceType = WiaDeviceType.UnspecifiedDeviceType,
            WiaImageIntent intent = WiaImageIntent.UnspecifiedIntent, WiaImageBias bias = WiaImageBias.MaximizeQuality,
            string formatId = "{00000000-0000-0000-0000-000000000000}", bool alwaysSelectDevice = false,
            bool useCommonUI = true, bool cancelError = false)
        {
            foreach (var device in Sane.ListDevices())
            {
                var path = Sane.Scan(device.DeviceID, intent);
                if (path != null)
                    return new ImageFile(path);
                break;
            }
            if (cancelError)
                throw new InvalidOperationException("Сканирование не выполнено");
            return null;
        }
    }

    /// <summary>
    /// Calls to SANE's scanimage.
    /// </summary>
    internal static class Sane
    {
        private static readonly Regex DeviceLine = new Regex("^device `(?<id>[^']+)' is an? (?<description>.*)$");

        internal static List<DeviceInfo> ListDevices()
        {
            var devices = new List<DeviceInfo>();
            var output = Run("-L", null);
            if (output == null)
                return devices;
            foreach (var line in output.Split('\n'))
            {
                var match = DeviceLine.Match(line.Trim());
                if (match.Success)
                    devices.Add(new DeviceInfo(match.Groups["id"].Value, match.Groups["description"].Value));
            }
            return devices;
        }

        /// <summary>
        /// Scans one page to a temporary PNG file; null when scanimage fails.
        /// </summary>
        internal static string Scan(string deviceId, WiaImageIntent intent)
        {
            var mode = intent == WiaImageIntent.ColorIntent ? "Color" : intent == WiaImageIntent.TextIntent ? "Lineart" : "Gray";
            var path = Path.Combine(Path.GetTempPath(), "scan-" + Guid.NewGuid().ToString("N") + ".png");
            var arguments = "-d \"" + deviceId.Replace("\"", "") + "\" --format=png --mode " + mode;
            if (Run(arguments, path) == null || !File.Exists(path) || new FileInfo(path).Length == 0)
            {
                if (File.Exists(path))
                    File.Delete(path);
                return null;
            }
            return path;
        }

        /// <summary>
        /// Runs scanimage; its output goes to the file when one is given. Null when it can't run or fails.
        /// </summary>
        private static string Run(string arguments, string outputFile)
        {
            try
            {
                var start = new ProcessStartInfo("scanimage", arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (var process = Process.Start(start))
                {
                    var errors = process.StandardError.ReadToEndAsync();
                    string text = null;
                    if (outputFile != null)
                    {
                        using (var file = File.Create(outputFile))
                            process.StandardOutput.BaseStream.CopyTo(file);
                    }
                    else
                    {
                        text = process.StandardOutput.ReadToEnd();
                    }
                    process.WaitForExit();
                    errors.Wait();
                    if (process.ExitCode != 0)
                        return null;
                    return text ?? string.Empty;
                }
            }
            catch (Exception e) when (e is System.ComponentModel.Win32Exception || e is IOException || e is InvalidOperationException)
            {
                return null;
            }
        }
    }
}
