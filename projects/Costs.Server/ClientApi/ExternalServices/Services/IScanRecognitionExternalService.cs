/*
 * Declares РаспознатьИсполнения, which takes file bytes plus the file name and returns a list of
 * ИсполнениеScanRecognitionResult.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Costs.ClientApi.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;


namespace Costs.ClientApi.ExternalServices.Services
{
	public interface IScanRecognitionExternalService
	{
		IList<ИсполнениеScanRecognitionResult> РаспознатьИсполнения(byte[] content, string fileName);
	}
}
