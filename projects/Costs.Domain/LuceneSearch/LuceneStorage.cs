/*
 * Builds a Lucene index over objects of type T, either in memory or in a directory the caller
 * supplies, and searches it. Callers first register fields and one key field through the fluent
 * methods, then call Add for each object and Commit. The first Add creates the IndexWriter with a
 * Russian analyzer. Each search opens a fresh DirectoryReader, so it sees only committed
 * documents, and disposes that reader before returning. Searches return either the key values of
 * matching documents or one stored field of the single document found by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Lucene.Net.Analysis;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;
using AM = Lucene.Net.Analysis.Ru;
using IndexLock = System.Object;

namespace Costs.LuceneSearch
{
	public class LuceneStorage<T>
	{
		public enum QueryType
		{
			Phrase,
			Term
		}

		public LuceneStorage(Directory directory)
		{
			_directory = directory;
		}

		public LuceneStorage() : this(new RAMDirectory())
		{
		}

		/// <summary>
		/// Clears the set before adding, so it always holds exactly one name, which is what
		/// SearchDocs requires. The key must also be registered as a field; otherwise it is never
		/// stored and lookups by key find nothing.
		/// </summary>
		public LuceneStorage<T> SetKeyFieldEx(string name)
		{
			_keySet.Clear();
			_keySet.Add(name);
			return this;
		}

		/// <summary>
		/// The field name is the member name, so x =&gt; x.Id registers "Id".
		/// </summary>
		public LuceneStorage<T> SetKeyField(Expression<Func<T, string>> accessor)
		{
			return SetKeyFieldEx(GetMemberName(accessor));
		}

		/// <summary>
		/// A string field is indexed as one unanalyzed token and suits Term queries. A text field
		/// goes through the analyzer and suits Phrase queries.
		/// </summary>
		public LuceneStorage<T> AddStringField(Expression<Func<T, string>> accessor)
		{
			return AddField(FieldType.String, accessor);
		}

		public LuceneStorage<T> AddTextField(Expression<Func<T, string>> accessor)
		{
			return AddField(FieldType.Text, accessor);
		}

		public LuceneStorage<T> AddStringFieldEx(string docFieldName, Func<T, string> accessor)
		{
			return AddFieldEx(FieldType.String, docFieldName, accessor);
		}

		public LuceneStorage<T> AddTextFieldEx(string docFieldName, Func<T, string> accessor)
		{
			return AddFieldEx(FieldType.Text, docFieldName, accessor);
		}

		public Query CreateQuery()
		{
			return new Query_();
		}

		/// <summary>
		/// Fields whose value is null or whitespace are left out, so a document can lack some
		/// fields.
		/// </summary>
		public void Add(T doc)
		{
			InitializeIndex();

			var document = new Document();
			foreach(var field in _fields) {
				var idxField = CreateField(doc, field);
				if(null != idxField) {
					document.Add(idxField);
				}
			}

			_indexWriter.AddDocument(document);
		}

		public void Commit()
		{
			// Does nothing before the first Add, because the writer does not exist yet.
			_indexWriter?.Commit();
		}

		public IEnumerable<string> SearchDocs(Query q, int limit)
		{
			IndexSearcher searcher;
			
			if(_keySet.Count != 1) {
				throw new InvalidOperationException("key!=1");
			}

			var query = q as Query_;
			if(null == query) {
				throw new ArgumentException("q");
			}
			try {
				var (xearcher, hits) = GetHits(query, limit);
				searcher = xearcher;
				try {
					// Loads only the key field of each hit, giving null when a hit lacks it.
					// ToList runs the lazy Select now, before the finally block disposes the
					// reader it reads from.
					var q1 = hits.ScoreDocs.Take(limit).Select(x => searcher.Doc(x.Doc, _keySet)?.Get(_keySet.First()));
					return q1.ToList();
				} finally {
					searcher.IndexReader.Dispose();
				}
			} catch(ParseException) {
				// A phrase the parser rejects yields an empty result instead of an exception.
				return _empty;
			}
			
		}

		/// <summary>
		/// Every part is added as SHOULD, so a document matching any one part is a hit, ranked by
		/// score. The caller owns the returned searcher's reader and must dispose it; this method
		/// disposes the reader itself only when building or running the query throws.
		/// </summary>
		private (IndexSearcher, TopDocs) GetHits(Query_ query, int limit)
		{
			var reader = DirectoryReader.Open(_directory);
			var searcher = new IndexSearcher(reader);
			try {
				var queries = query.Parts.Select(x => CreateLuceneQuery(x));
				var booleanQuery = new BooleanQuery();
				foreach(var subqr in queries) {
					booleanQuery.Add(subqr, Occur.SHOULD);
				}

				var hits = searcher.Search(booleanQuery, limit);
				return (searcher, hits);
			} catch {
				reader.Dispose();
				throw;
			}
		}

		private Lucene.Net.Search.Query CreateLuceneQuery(QueryPart part)
		{
			switch(part.QueryType) {
			case QueryType.Phrase:
				// The text is escaped so that query syntax characters are searched literally. It
				// is then analyzed across all listed fields with the same analyzer used for
				// indexing.
				var mfqp = new MultiFieldQueryParser(_luceneVersion, part.FieldNames, _analyzer);
				var escaped = QueryParserBase.Escape(part.Text);
				return mfqp.Parse(escaped);
			case QueryType.Term:
				if(part.FieldNames.Length != 1) {
					throw new InvalidOperationException();
				}
				// The text is not analyzed, so it must equal the indexed token exactly, as it does
				// for string fields.
				return new TermQuery(new Term(part.FieldNames[0], part.Text));
			default:
				throw new NotImplementedException(part.QueryType.ToString());
			}
		}

		/// <summary>
		/// Search for document with key equal to   <see cref="keyValue"/> and get doc field value 
		/// </summary>
		/// <param name="keyValue">string value of key field</param>
		/// <param name="docFieldName">Field name</param>
		public string GetDocPropertyValueEx(string keyValue, string docFieldName)
		{
			// The key set is used as the field list. If no key is set, the array is empty and
			// Query_.Add throws. With a limit of 1, ScoreDocs has zero or one entry, so zero hits
			// returns null.
			var query = CreateQuery();
			var fields = _keySet.ToArray();
			query.Add(keyValue, QueryType.Term, fields);
			var (searcher, hits) = GetHits(query as Query_, 1);
			try {
				if(hits.ScoreDocs.Length != 1) {
					return null;
				}
				var doc = searcher.Doc(hits.ScoreDocs[0].Doc);
				return doc.Get(docFieldName);
			} finally {
				searcher.IndexReader.Dispose();
			}
		}

		public string GetDocPropertyValue(string keyValue, Expression<Func<T, string>> accessor)
		{
			return GetDocPropertyValueEx(keyValue, GetMemberName(accessor));
		}

		private void InitializeIndex_()
		{
			_analyzer = new AM.RussianAnalyzer(_luceneVersion);
			var indexWriterConfig = new IndexWriterConfig(_luceneVersion, _analyzer);
			// CREATE replaces any index already in the directory.
			indexWriterConfig.OpenMode = OpenMode.CREATE;
			_indexWriter = new IndexWriter(_directory, indexWriterConfig);
		}

		/// <summary>
		/// Double-checked locking so that concurrent first Adds create the writer only once.
		/// </summary>
		private void InitializeIndex()
		{
			if(_indexInitialized) {
				return;
			}

			lock(_locker) {
				if(_indexInitialized) {
					return;
				}

				InitializeIndex_();

				_indexInitialized = true;
			}
		}

		private enum FieldType
		{
			Text,
			String
		}

		private struct FieldDescriptor
		{
			public string Name;
			public FieldType FieldType;
			public Func<T, string> Accessor;
		}

		private LuceneStorage<T> AddField(FieldType fieldType, Expression<Func<T, string>> accessor)
		{
			return AddFieldEx(fieldType, GetMemberName(accessor), accessor.Compile());
		}

		private LuceneStorage<T> AddFieldEx(FieldType fieldType, string docFieldName, Func<T, string> accessor)
		{
			_fields.Add(new FieldDescriptor {
				FieldType = fieldType,
				Name = docFieldName,
				Accessor = accessor
			});
			return this;
		}

		/// <summary>
		/// Only a body that is a direct member access is accepted. x =&gt; x.A.B yields "B", while
		/// x =&gt; x.Name.Trim() throws.
		/// </summary>
		private static string GetMemberName(Expression<Func<T, string>> accessor)
		{
			if(accessor.NodeType != ExpressionType.Lambda) {
				throw new ArgumentException("accessor is not lambda");
			}

			if(accessor.ReturnType != typeof(string)) {
				throw new ArgumentException("accessor returns not string");
			}

			if(accessor.Body.NodeType != ExpressionType.MemberAccess) {
				throw new ArgumentException("accessor is not MemberAccess");
			}

			var body = (MemberExpression) accessor.Body;
			return body.Member.Name;
		}

		/// <summary>
		/// Both kinds are stored so that Doc(...).Get can read the values back.
		/// </summary>
		private Field CreateField(T doc, FieldDescriptor descriptor)
		{
			if(descriptor.FieldType == FieldType.Text) {
				var value = descriptor.Accessor(doc);
				if(string.IsNullOrWhiteSpace(value)) {
					return null;
				}

				return new TextField(descriptor.Name, value, Field.Store.YES);
			} else if(descriptor.FieldType == FieldType.String) {
              
				var value = descriptor.Accessor(doc);
				if(string.IsNullOrWhiteSpace(value)) {
					return null;
				}

				return new StringField(descriptor.Name, value, Field.Store.YES);
			} else {
				throw new NotImplementedException(descriptor.FieldType.ToString());
			}
		}

		private class QueryPart
		{
			internal QueryType QueryType;
			internal string Text;
			internal string[] FieldNames;
		}

		/// <summary>
		/// Both methods cast this to Query_, so only instances from CreateQuery work; a Query built
		/// directly throws InvalidCastException.
		/// </summary>
		public class Query
		{
			public Query Add(string text, QueryType queryType, params Expression<Func<T, string>>[] accessors)
			{
				((Query_)this).Add(text, queryType, accessors);
				return this;
			}

			public Query Add(string text, QueryType queryType, params string[] docFieldNames)
			{
				((Query_)this).Add(text, queryType, docFieldNames);
				return this;
			}
		}

		private class Query_ : Query
		{
			/// <summary>
			/// Field names come from the accessors' member names. An empty accessor list is not
			/// rejected here, unlike in the string overload.
			/// </summary>
			internal void Add(string text, QueryType queryType, params Expression<Func<T, string>>[] accessors)
			{
				if(string.IsNullOrEmpty(text)) {
					throw new ArgumentException("text");
				}

				Parts.Add(
					new QueryPart {
						FieldNames = accessors.Select(x => GetMemberName(x)).ToArray(),
						QueryType = queryType,
						Text = text
					}
				);
			}

			internal void Add(string text, QueryType queryType, params string[] docFieldNames)
			{
				if(string.IsNullOrEmpty(text)) {
					throw new ArgumentException("text");
				}

				if(null == docFieldNames) {
					throw new ArgumentNullException("docFieldNames");
				}

				if(docFieldNames.Length == 0) {
					throw new ArgumentException("docFieldNames");
				}

				Parts.Add(
					new QueryPart {
						FieldNames = docFieldNames.ToArray(),
						QueryType = queryType,
						Text = text
					}
				);
			}

			/// <summary>
			/// Parts keep insertion order; each becomes one clause of the BooleanQuery.
			/// </summary>
			internal List<QueryPart> Parts = new List<QueryPart>();
		}

		private Analyzer _analyzer;
		private readonly Directory _directory;
		private List<FieldDescriptor> _fields = new List<FieldDescriptor>();
		private readonly LuceneVersion _luceneVersion = LuceneVersion.LUCENE_48;
		private bool _indexInitialized;
		private IndexLock _locker = new IndexLock();
		/// <summary>
		/// Holds the key field name, which SearchDocs and GetDocPropertyValueEx read.
		/// </summary>
		private readonly ISet<string> _keySet = new HashSet<string>();
		private IndexWriter _indexWriter;
		/// <summary>
		/// Shared empty result returned on parse failure.
		/// </summary>
		private IReadOnlyList<string> _empty = new List<string>();
	}
}
