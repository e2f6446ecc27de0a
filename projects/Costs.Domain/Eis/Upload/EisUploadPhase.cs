namespace Costs.Eis.Upload
{
	/// <summary>
	/// Upload sends a document; PollResultRequest asks for the processing result by RefId.
	/// </summary>
	public enum EisUploadPhase
	{
		Upload,
		PollResultRequest
	}
}
