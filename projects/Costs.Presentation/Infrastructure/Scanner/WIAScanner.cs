using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using WIA;

namespace Costs.Infrastructure.Scanner
{
	public class WIAScanner
	{
		/// <summary>
		/// Подробнее тут https://msdn.microsoft.com/en-us/library/windows/desktop/ms630827(v=vs.85).aspx
		/// </summary>
		private class WIA_DPS_DOCUMENT_HANDLING_STATUS
		{
			public const uint FEED_READY = 0x00000001;
		}

		/// <summary>
		/// Подробнее тут https://msdn.microsoft.com/en-us/library/windows/desktop/ms630829(v=vs.85).aspx
		/// </summary>
		private class WIA_DPS_DOCUMENT_HANDLING_SELECT
		{
			public const uint FEEDER = 0x00000001;
			public const uint FLATBED = 0x00000002;
		}
		/// <summary>
		/// Подробнее тут https://msdn.microsoft.com/en-us/library/windows/desktop/ms630843(v=vs.85).aspx
		/// </summary>
		private class WIA_PROPERTIES
		{
			// WIA_RESERVED_FOR_NEW_PROPS 1024 
			public const uint WIA_RESERVED_FOR_NEW_PROPS = 0x00000400;
			// WIA_DIP_FIRST (2)  
			public const uint WIA_DIP_FIRST = 0x00000002;
			// WIA_DPA_FIRST WIA_DIP_FIRST + WIA_RESERVED_FOR_NEW_PROPS (1024 + 2)   
			public const uint WIA_DPA_FIRST = 0x00000002 + WIA_RESERVED_FOR_NEW_PROPS;

			// WIA_DPC_FIRST WIA_DPA_FIRST + WIA_RESERVED_FOR_NEW_PROPS (1024 + 1026)     
			public const uint WIA_DPC_FIRST = 0x00000002 + WIA_RESERVED_FOR_NEW_PROPS + WIA_RESERVED_FOR_NEW_PROPS;
			/* Иначе - 1026  */
			// WIA_DPS_FIRST WIA_DPC_FIRST + WIA_RESERVED_FOR_NEW_PROPS (1024 + 2050)    
			public const uint WIA_DPS_FIRST = 0x00000002 + WIA_RESERVED_FOR_NEW_PROPS + WIA_RESERVED_FOR_NEW_PROPS + WIA_RESERVED_FOR_NEW_PROPS;
			/* Иначе - 2050 */
			// WIA_DPS_DOCUMENT_HANDLING_STATUS WIA_DPS_FIRST + 13 (Последний параметр нужен для того чтобы получить 3087)
			public const uint WIA_DPS_DOCUMENT_HANDLING_STATUS = 0x00000002 + WIA_RESERVED_FOR_NEW_PROPS + WIA_RESERVED_FOR_NEW_PROPS + WIA_RESERVED_FOR_NEW_PROPS + 13;
			// WIA_DPS_DOCUMENT_HANDLING_SELECT WIA_DPS_FIRST + 14 (Последний параметр нужен для того чтобы получить 3088)
			public const uint WIA_DPS_DOCUMENT_HANDLING_SELECT = 0x00000002 + WIA_RESERVED_FOR_NEW_PROPS + WIA_RESERVED_FOR_NEW_PROPS + WIA_RESERVED_FOR_NEW_PROPS + 14;
		}
		/// <summary>
		/// Подробнее тут https://msdn.microsoft.com/en-us/library/windows/desktop/dd317915(v=vs.85).aspx
		/// Формат данных ярлыка .bmp
		/// </summary>
		private const string wiaFormatBMP = "{B96B3CAB-0728-11D3-9D7B-0000F81EF32E}";


		public static string ScanAndGetPng()
		{
			try
			{
				if (!HasScanner())
					throw new Exception("Нет установленых сканеров");

				//Параметры для лучшей производительности подбирались передовым методом научного тыка
				ImageFile file = null;
				var commonDialog = new CommonDialog { };
				file = commonDialog.ShowAcquireImage(WiaDeviceType.ScannerDeviceType,
						WiaImageIntent.GrayscaleIntent, WiaImageBias.MinimizeSize, wiaFormatBMP, false, true, false);
				if (file == null)
					throw new Exception("Не удалось отсканировать. Возможно сканер выключен или не выбран режим сканирования");

				var tmpFilePath = Path.GetTempFileName();
				File.Delete(tmpFilePath);
				file.SaveFile(tmpFilePath);
				using (Image bitmap = Image.FromFile(tmpFilePath))
				{
					var jpegTmpFilePath = Path.GetTempFileName();
					File.Delete(jpegTmpFilePath);
					bitmap.Save(jpegTmpFilePath, ImageFormat.Jpeg);
					var extension = Path.GetExtension(jpegTmpFilePath);
					var replaceExtension = jpegTmpFilePath.Replace(extension, ".jpeg");
					File.Move(jpegTmpFilePath, replaceExtension);
					return replaceExtension;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Метод нужен был во времна использования html5 camera, можно будет использовать потом
		/// заменить в Javascript Html5CameraCapture которая отвечает за захват видео с устройство захвата камеры
		/// через ActiveX библиотеку
		/// </summary>
		/// <example>#scanButton.onclick = function () { CheckAndSaveScannerAvailableToTxtFile(); }</example>
		/// <returns>Имя сканера</returns>
		[Obsolete("Больше не собираем такую статистику")]
		public static string GetAvailableScannersNames()
		{
			try
			{
				var scannersNames = new List<string>();
				var wia = new DeviceManager();
				foreach (DeviceInfo device in wia.DeviceInfos)
				{
					if (device.Type == WiaDeviceType.ScannerDeviceType && device.Properties != null)
					{
						foreach (var prop in device.Properties)
						{
							if (prop != null)
							{
								var property = prop as Property;
								if (property != null && property.Name.ToLower() == "description")
								{
									scannersNames.Add(property.Value);
								}
							}
						}
					}
				}
				return String.Join(",", scannersNames);
			}
			catch (Exception)
			{
				return "";
			}
		}

		private static bool HasScanner()
		{
			foreach (DeviceInfo device in new DeviceManager().DeviceInfos)
			{
				if (device.Type == WiaDeviceType.ScannerDeviceType)
				{
					return true;
				}
			}
			return false;
		}

	}
}
