/*
 * Update item that runs a stored SQL text statement by statement and then records its version in
 * the dbversion table. Null is a no-op item with version 0.
 */
using System;
using NHibernate;
using NHibernate.Transform;
using Mirivex.Clr;

namespace Mirivex.NHibernate
{
	public class ScriptUpdate : IUpdateItem
	{
		private sealed class NullUpdate : IUpdateItem
		{
			public int Version
			{
				get { return 0; }
			}

			public ILog Logger { get; set; }

			public void Update(ISessionFactory sessionFactory)
			{
			}
		}

		public static readonly IUpdateItem Null = new NullUpdate();

		public ScriptUpdate(int version)
		{
			Version = version;
		}

		public int Version { get; private set; }
		public ILog Logger { get; set; }

		public string Script { get; set; }

		public void Update(ISessionFactory sessionFactory)
		{
			RunScript(sessionFactory);
		}

		private void RunScript(ISessionFactory sessionFactory)
		{
			// The text is split at every semicolon; whitespace-only pieces, e.g. the middle of "a;
			// ;b", are skipped below.
			var scripts = Script.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
			using (ISession session = sessionFactory.OpenSession())
			{
				for (int i = 0; i < scripts.Length; i++)
				{
					if (string.IsNullOrEmpty(scripts[i].Trim()))
					{
						continue;
					}

					// Each statement commits in its own transaction, so a failure leaves earlier
					// ones applied and the version unchanged.
					using (var tran = session.BeginTransaction())
					{
						var query = session.CreateSQLQuery(scripts[i]);

						query.SetTimeout(600);
						query.UniqueResult();

						tran.Commit();
					}
				}

				// The version is written only after all statements have succeeded.
				var versionScript = string.Format("update dbversion set Version = {0}", Version);
				using (var tran = session.BeginTransaction())
				{
					var query = session.CreateSQLQuery(versionScript);
					query.SetTimeout(600);
					query.UniqueResult();
					tran.Commit();
				}
			}
		}
	}
}
