/*
 * Sends a scanned file to the server for recognition of execution records. The public method reads
 * the file from disk and hands its bytes and bare file name to the private overload. That overload
 * posts them as multipart form data and deserializes the returned list. Any exception from
 * reading, posting or parsing is logged and turned into an empty sequence, so a failure looks the
 * same to callers as a scan with no results.
 */
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ScanRecognitionRemoteService : IScanRecognitionRemoteService
    {
        private readonly HttpClient _client;
        private readonly ILog log;

        public ScanRecognitionRemoteService(HttpClient client, ILog log)
        {
            this._client = client;
            this.log = log;
        }

        public IEnumerable<ИсполнениеScanRecognitionResult> РаспознатьИсполнения(string path)
        {
            try
            {
                log.Debug("РаспознатьИсполнения");
                var imageData = File.ReadAllBytes(path);
                log.Debug("считан файл imageData " + imageData.Length);
                // Only the file name, without its directory, is sent as the upload name.
                var res = РаспознатьИсполнения(imageData, Path.GetFileName(path));
                log.Debug($"res.Count = {res?.Count}");
                return res;
            }
            catch (Exception e)
            {
                log.Error("Ошибка распознования {0}", e.ToString());
                // The error is swallowed here, so callers never see the exception.
                return Enumerable.Empty<ИсполнениеScanRecognitionResult>();
            }
        }

        private IList<ИсполнениеScanRecognitionResult> РаспознатьИсполнения(byte[] imageData, string fileName)
        {
            using (var content = new MultipartFormDataContent())
            {
                // The bytes go in a form field named "file" that carries the original file name.
                content.Add(new ByteArrayContent(imageData, 0, imageData.Length), "file", fileName);
                log.Debug($"calling PostAsync /api/ScanRecognition4Execution/ExecutionList");
                // Reading .Result blocks the calling thread until the POST completes.
                var response = _client.PostAsync("/api/ScanRecognition4Execution/ExecutionList", content).Result;
                log.Debug($"StatusCode: {response.StatusCode}");
                if (!response.IsSuccessStatusCode)
                {
                    throw response.CreateException();
                }
                var resultContent = response.GetContent<IList<ИсполнениеScanRecognitionResult>>();
                // A null body would throw here; the public overload catches it and returns an
                // empty result.
                log.Debug($"content.Count: {resultContent.Count}");
                return resultContent;
            }
        }
    }
}
