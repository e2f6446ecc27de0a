namespace Costs.Eis.Upload
{
	/// <summary>
	/// Sends one request to the register's upload endpoint and returns its parsed answer.
	/// </summary>
	public interface IEisUploadService
	{
		EisUploadResponse Upload(EisUploadRequest request);
	}
}
