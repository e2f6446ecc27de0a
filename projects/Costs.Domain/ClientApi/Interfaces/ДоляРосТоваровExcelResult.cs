/*
 * Result of building the share report as a file; FileData holds the bytes when Success is set.
 */
namespace Costs.ClientApi.Interfaces
{
	public class ДоляРосТоваровExcelResult
	{
		public ДоляРосТоваровRequestParameters RequestParameters { get; set; }

		public byte[] FileData { get; set; }

		public bool Success { get; set; }

		public string ErrorMessage { get; set; }

		/// <summary>
		/// Only ErrorMessage is set, so Success stays false and FileData and RequestParameters stay
		/// null.
		/// </summary>
		public static ДоляРосТоваровExcelResult Error(string message)
		{
			return new ДоляРосТоваровExcelResult
			{
				ErrorMessage = message
			};
		}

	}
}
