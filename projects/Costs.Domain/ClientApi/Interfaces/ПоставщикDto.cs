/*
 * Flat supplier record with names, status, registry codes, address and contact person fields.
 */
using System;

namespace Costs.ClientApi.Interfaces
{
	public class ПоставщикDto
	{
		public string FullName { get; set; }


		public string ShortName { get; set; }


		public string FirmName { get; set; }
		

		public string Status { get; set; }


		public string Okpo { get; set; }


		public string Ogrn { get; set; }


		public string Inn { get; set; }

		public string Kpp { get; set; }

		/// <summary>
		/// Non-nullable, so an unset date reads as DateTime.MinValue rather than null.
		/// </summary>
		public DateTime RegistrationDate { get; set; }

		public string Address { get; set; }

		/// <summary>
		/// Underscored names keep the nested source fields (Oktmo, LegalForm, ContactInfo) flat in
		/// one object.
		/// </summary>
		public string Oktmo_Code { get; set; }

		public string LegalForm_Code { get; set; }

		public string ContactInfo_LastName { get; set; }

		public string ContactInfo_FirstName { get; set; }

		public string ContactInfo_MiddleName { get; set; }

		public string ContactInfo_EMail { get; set; }

		public string ContactInfo_Phone { get; set; }

		/// <summary>
		/// Nullable, so null means not known, which is different from false.
		/// </summary>
		public bool? IsCulture { get; set; }

		public bool? Ip { get; set; }
	}
}
