/*
 * Value-type record that carries a user id, the organization codes and a registration source
 * together.
 */
namespace Costs.ClientApi.Interfaces
{
	public struct Lead
	{
		public string UserId { get; set; }

		public string Inn { get; set; }

		public string Kpp { get; set; }

		public string RegSource { get; set; }
	}
}
