// Stand-in for the outside web services (see ExternalServicesHost): the data they answer from
// (JSON/XML files in Data/, read once) and the store of what they receive (uploads, backups,
// sign-ins, statistics, leads), kept in memory and written to files under the storage folder.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ExternalServices
{
    public sealed class DataStore
    {
        private readonly ConcurrentDictionary<string, JToken> _files = new ConcurrentDictionary<string, JToken>();
        private readonly ConcurrentDictionary<string, List<Received>> _received = new ConcurrentDictionary<string, List<Received>>();
        private int _counter;

        public string DataDir { get; }
        public string StorageDir { get; }
        public string BaseUrl { get; }

        public DataStore(string dataDir, string storageDir, string baseUrl)
        {
            DataDir = dataDir;
            StorageDir = storageDir;
            BaseUrl = baseUrl;
            Directory.CreateDirectory(storageDir);
        }

        /// <summary>A JSON data file (read once), e.g. "ktru.json".</summary>
        public JToken File(string name)
        {
            return _files.GetOrAdd(name, n => Parse(System.IO.File.ReadAllText(Path.Combine(DataDir, n), Encoding.UTF8)));
        }

        /// <summary>
        /// Parses JSON keeping date texts as written (the EIS documents carry their own time
        /// offsets) and numbers with decimals as decimal.
        /// </summary>
        public static JToken Parse(string json)
        {
            using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal })
                return JToken.ReadFrom(reader);
        }

        public IEnumerable<JObject> Records(string name, string property = null)
        {
            var token = File(name);
            if (property != null)
                token = token[property];
            return token.Children<JObject>();
        }

        public string Text(string name) => System.IO.File.ReadAllText(Path.Combine(DataDir, name), Encoding.UTF8);

        /// <summary>
        /// Keeps what a service received: meta (JSON) and an optional body, written to
        /// storage/kind/id.json and id.bin. Returns the new id.
        /// </summary>
        public string Save(string kind, JObject meta, byte[] content = null)
        {
            var id = $"{DateTime.UtcNow:yyyyMMddHHmmss}-{System.Threading.Interlocked.Increment(ref _counter):D4}-{Guid.NewGuid().ToString("N").Substring(0, 8)}";
            meta = meta ?? new JObject();
            meta["Id"] = id;
            meta["Received"] = DateTime.Now;
            var dir = Path.Combine(StorageDir, kind);
            Directory.CreateDirectory(dir);
            System.IO.File.WriteAllText(Path.Combine(dir, id + ".json"), meta.ToString(Formatting.Indented), Encoding.UTF8);
            if (content != null)
                System.IO.File.WriteAllBytes(Path.Combine(dir, id + ".bin"), content);
            var list = _received.GetOrAdd(kind, k => new List<Received>());
            lock (list)
                list.Add(new Received { Id = id, Meta = meta, Content = content });
            return id;
        }

        public IList<Received> Received(string kind)
        {
            if (!_received.TryGetValue(kind, out var list))
                return new List<Received>();
            lock (list)
                return list.ToList();
        }

        public Received Find(string kind, string id) => Received(kind).FirstOrDefault(x => x.Id == id);
    }

    public sealed class Received
    {
        public string Id { get; set; }
        public JObject Meta { get; set; }
        public byte[] Content { get; set; }
    }
}
