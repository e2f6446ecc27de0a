// Plain stand-in for the Windows Image Acquisition (WIA) automation classes that WIAScanner uses (DeviceManager,
// DeviceInfo, Property, CommonDialog, ImageFile). A scanner is a device with no COM server off Windows: this
// stand-in finds no scanner, so WIAScanner answers with its own "no scanners installed" message.
using System.Collections.Generic;
using System.IO;

namespace WIA
{
    public class DeviceManager
    {
        public IEnumerable<DeviceInfo> DeviceInfos => new List<DeviceInfo>();
    }

    public class DeviceInfo
    {
        public string DeviceID { get; set; }

        public WiaDeviceType Type { get; set; }

        public List<Property> Properties { get; } = new List<Property>();
    }

    public class Property
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class ImageFile
    {
        private readonly byte[] data;

        public ImageFile(byte[] data)
        {
            this.data = data;
        }

        public void SaveFile(string fileName)
        {
            File.WriteAllBytes(fileName, data);
        }
    }

    public class CommonDialog
    {
        public ImageFile ShowAcquireImage(WiaDeviceType deviceType = WiaDeviceType.UnspecifiedDeviceType,
            WiaImageIntent intent = WiaImageIntent.UnspecifiedIntent, WiaImageBias bias = WiaImageBias.MaximizeQuality,
            string formatId = "{00000000-0000-0000-0000-000000000000}", bool alwaysSelectDevice = false,
            bool useCommonUI = true, bool cancelError = false)
        {
            return null;
        }
    }
}
