/*
 * Wires an upload client to in-memory task and file services and a local listener. It then checks
 * the task's state, the recorded requests and the violations read back after each Send. The file
 * service hands every posted byte array to the task service, which returns it for any non-request
 * content. So whatever the client posts through the file service is what the processing service
 * later reads. Further tests cover a status text, a 223-FZ protocol built as an XDocument and an
 * HTTP 503 answer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.ИнтеграцияООС;
using Costs.Eis.Upload;
using Costs.Licensing;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using Xunit;

namespace Costs.Tests.EisExport
{
    /// <summary>
    /// A 44-FZ upload task goes through the upload client as the client's queue sends it: the first send posts the
    /// stored request document and leaves the task sent and awaiting its protocol under the refId the EIS answered;
    /// the next send polls that refId and ends the task processed with the protocol's result. A small local
    /// HttpListener stands in for the EIS integration points.
    /// </summary>
    [Collection("local HTTP listeners")]
    public class UploadClientTests
    {
        /// <summary>
        /// The members that throw NotSupportedException make any call to them fail the test at
        /// once.
        /// </summary>
        private class TaskService : IUploadTaskService
        {
            public UploadTask PostToQueue(UploadTask task, Func<License, ТипЗагрузки, bool> isВыгрузкаРазрешена) => throw new NotSupportedException();
            /// <summary>
            /// Returns the instance it was given, so state changes stay on the object the test
            /// holds.
            /// </summary>
            public UploadTask Update(UploadTask task) => task;
            public IList<UploadTask> GetRecent(string userId) => throw new NotSupportedException();
            public IList<UploadTask> GetUnsent(string userId) => throw new NotSupportedException();
            /// <summary>
            /// Request content is a fixed contract document with id 17. Any other kind returns the
            /// bytes last posted through FileService, or null before any post.
            /// </summary>
            public Task<byte[]> GetContentAsync(int uploadTaskId, UploadTaskContentKind contentKind) =>
                Task.FromResult(contentKind == UploadTaskContentKind.Request
                    ? Encoding.UTF8.GetBytes("<contract><id>17</id></contract>")
                    : Stored);
            public byte[] Stored;
        }

        private class FileService : IFileService
        {
            public TaskService Tasks;
            public byte[] GetFileByOwner(FileOwnerType ownerType, int fileId) => throw new NotSupportedException();
            public byte[] GetFileByHash(string hash) => throw new NotSupportedException();
            public long GetFileLengthByHash(string hash) => throw new NotSupportedException();
            public AttachedFileProperties GetFilePropertiesByOwner(FileOwnerType ownerType, int fileId) => throw new NotSupportedException();
            /// <summary>
            /// Keeps the posted bytes on the shared TaskService and returns "h" plus their length,
            /// for example "h120" for 120 bytes.
            /// </summary>
            public string PostFileAndGetHash(byte[] data) { Tasks.Stored = data; return "h" + data.Length; }
            public string PostFileAndGetHash(Stream stream) => throw new NotSupportedException();
        }

        private static int FreePort()
        {
            // Port 0 makes the OS pick a free loopback port. The listener is stopped at once so
            // the HttpListener can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Answers every post with the next (status, body) of the script; records "path: body".</summary>
        private static HttpListener Serve(int port, Queue<(int status, string xml)> answers, ConcurrentQueue<string> requests)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            // The loop runs in the background. Close makes GetContextAsync throw, and the catch
            // ends the loop.
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await listener.GetContextAsync(); }
                    catch { return; }
                    // The body is read in full before answering, so each recorded entry holds the
                    // whole posted document after its path.
                    using (var reader = new StreamReader(ctx.Request.InputStream))
                        requests.Enqueue(ctx.Request.Url.AbsolutePath + ": " + reader.ReadToEnd());
                    // Answers are taken in request order, so the script must hold one answer for
                    // each request the test triggers.
                    var (status, xml) = answers.Dequeue();
                    var bytes = Encoding.UTF8.GetBytes(xml);
                    ctx.Response.StatusCode = status;
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    // The length is set before writing, so the body goes out with a fixed length
                    // rather than chunked.
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    // Closing the response sends it, and the loop goes back to wait for the next
                    // request.
                    ctx.Response.Close();
                }
            });
            return listener;
        }

        private static UploadClient Client(int port, TaskService tasks)
        {
            // Both 44-FZ endpoints share this base path, which the recorded-request assertions
            // match by prefix.
            var eis = $"http://localhost:{port}/eis-integration";
            // The 44-FZ login user44 is expected to appear in the posted upload body.
            var settings = new UploadClientSettings("user44", "pw", null, new Uri(eis + "/services/upload"),
                new Uri(eis + "/services/uploadResult"), null, new Uri($"http://localhost:{port}/223/upload"), "user223", "pw", null);
            var log = new DummyLogger();
            return new UploadClient(settings, new FileService { Tasks = tasks }, log, new EisUploadService(log), tasks);
        }

        /// <summary>
        /// A 44-FZ contract task that is not sent and has no protocol result. This is the state the
        /// first Send starts from.
        /// </summary>
        private static UploadTask NewTask() => new UploadTask
        {
            Id = 5, Закон = Закон.ФЗ_44, ТипЗагрузки = ТипЗагрузки.Контракт, RequestDocumentId = "contract_17",
            UploadState = UploadTaskState.NotSent, UploadProtocolResult = UploadProtocolResult.Unspecified,
        };

        [Fact]
        public void Upload_then_poll_moves_the_task_from_sent_to_processed_with_the_protocol_result()
        {
            var port = FreePort();
            var requests = new ConcurrentQueue<string>();
            // Two scripted answers. The upload reply carries refId ref-42. The result reply is a
            // failure with one violation whose description spans a newline and spaces.
            var answers = new Queue<(int, string)>(new[]
            {
                (200, "<uploadResponse><refId>ref-42</refId><state>accepted</state></uploadResponse>"),
                (200, "<uploadResultResponse><refId>ref-42</refId><result>failure</result><violations><violation>" +
                      "<code>XVE</code><level>error</level><name>Схема</name><description>Поле\n   не задано</description>" +
                      "</violation></violations></uploadResultResponse>"),
            });
            var listener = Serve(port, answers, requests);
            try
            {
                var tasks = new TaskService();
                var client = Client(port, tasks);
                var task = NewTask();

                // The first Send posts the request document. The task is expected to be Sent, with
                // a Processing result and the refId taken from the reply.
                client.Send(task);
                Assert.Equal(UploadTaskState.Sent, task.UploadState);
                Assert.Equal(UploadProtocolResult.Processing, task.UploadProtocolResult);
                Assert.Equal("ref-42", task.RefId);
                Assert.True(task.InProgress());

                // The second Send on the same task polls by refId instead of posting again, as the
                // second recorded request confirms.
                client.Send(task);
                Assert.Equal(UploadTaskState.ServerProcessed, task.UploadState);
                Assert.Equal(UploadProtocolResult.Failure, task.UploadProtocolResult);
                Assert.False(task.InProgress());

                // ToArray snapshots the queue in arrival order: index 0 is the upload and index 1
                // the poll.
                var sent = requests.ToArray();
                Assert.StartsWith("/eis-integration/services/upload: ", sent[0]);
                Assert.Contains("<id>17</id>", sent[0]);
                Assert.Contains("user44", sent[0]);
                Assert.StartsWith("/eis-integration/services/uploadResult: ", sent[1]);
                Assert.Contains("ref-42", sent[1]);

                // Violations are read from the bytes stored through FileService. The description
                // "Поле\n   не задано" must come back as "Поле не задано", with the line break and
                // spaces folded into one space.
                var violation = Assert.Single(new UploadTaskProcessingService(new FileService { Tasks = tasks }, new DummyLogger(), tasks).GetViolations(task));
                Assert.Equal(ViolationError.XVE, violation.ErrCode);
                Assert.Equal("Поле не задано", violation.Description);
            }
            finally
            {
                // Closing in finally releases the port and ends the background loop even when an
                // assertion fails.
                listener.Close();
            }
        }

        [Fact]
        public void A_task_being_resent_after_a_failed_version_number_control_has_a_status_text()
        {
            var task = NewTask();
            // Only the correction kind differs from NewTask, so the expected text depends on that
            // kind alone.
            task.CorrectionKind = ИсполнениеEisUploadCorrectionKind.НеПройденКонтрольНомерВерсии;

            Assert.Equal("Был не пройден контроль номера версии. Идет отправка в ЕИС", task.UploadTaskStateToString());
        }

        [Fact]
        public void A_223_protocol_with_item_results_and_no_body_result_is_read()
        {
            XNamespace ns = "http://zakupki.gov.ru/223fz/types/1";
            // The body has item results but no result of its own. The protocol's result and
            // RefGuid are expected to be taken from the single item.
            var document = new XDocument(new XElement(ns + "confirmation", new XElement(ns + "body",
                new XElement(ns + "itemResults", new XElement(ns + "itemResult",
                    new XElement(ns + "refguid", "r-1"), new XElement(ns + "result", "ЗагрузкаДанныхОбеспечена"))))));

            var protocol = UploadProtocol223.Deserialize(document);

            Assert.Equal(UploadProtocolResult.ЗагрузкаДанныхОбеспечена, protocol.Result);
            Assert.Equal("r-1", protocol.RefGuid);
        }

        [Fact]
        public void An_EIS_fault_keeps_the_task_unsent_and_records_the_error()
        {
            var port = FreePort();
            // The only scripted answer is HTTP 503 with an XML error body.
            var listener = Serve(port, new Queue<(int, string)>(new[] { (503, "<error>down</error>") }), new ConcurrentQueue<string>());
            try
            {
                var task = NewTask();
                Client(port, new TaskService()).Send(task);

                // After the fault the task stays NotSent and has no refId. Its error kind is
                // EisInternalError, and the body text lands in SendingException.
                Assert.Equal(UploadTaskState.NotSent, task.UploadState);
                Assert.Equal(UploadTaskLastError.EisInternalError, task.LastError);
                Assert.Contains("down", task.SendingException);
                Assert.Null(task.RefId);
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
