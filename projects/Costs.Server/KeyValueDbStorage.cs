/*
 * Stores string values by key name through NHibernate, each operation in its own unit of work and
 * transaction. Saving checks for the key first, then updates or inserts.
 */
using Costs.KeyValueLib;
using NHibernate.Linq;
using Mirivex.Domain;
using Mirivex.NHibernate;
using System;
using System.Linq;

namespace Costs.Server
{
	public class KeyValueDbStorage : KeyValueStorageBase
	{
		private readonly IUnitOfWorkFactory uowFactory;

		public KeyValueDbStorage(IUnitOfWorkFactory uowFactory)
		{
			this.uowFactory = uowFactory;
		}

		public override void SaveKeyValue(string keyName, string value)
		{
			var keyValue = new KeyValue(keyName, value);

			if (IsExistsKey(keyValue.Key))
			{
				UpdateKeyValue(keyValue);
				return;
			}
			try
			{
				InsertKeyValue(keyValue);
			}
			catch
			{
				// An insert that throws, for example because the key appeared after the existence
				// check, is retried as an update.
				UpdateKeyValue(keyValue);
			}
		}

		private bool IsExistsKey(string key)
		{
			using (var uow = uowFactory.Create())
			{
				using (var tran = uow.BeginTransaction(TransactionMode.ReadOnly))
				{
					// Read-only transaction; the commit only closes it.
					var exists = ((NHUnitOfWork)uow).Session.Query<KeyValue>().Count(x => x.Key == key) != 0;
					tran.Commit();
					return exists;
				}
			}
		}

		private void InsertKeyValue(KeyValue keyValue)
		{
			using (var uow = uowFactory.Create())
			{
				using (var tran = uow.BeginTransaction())
				{
					((NHUnitOfWork)uow).Session.Save(keyValue);
					tran.Commit();
				}
			}
		}

		private void UpdateKeyValue(KeyValue keyValue)
		{
			using (var uow = uowFactory.Create())
			{
				using (var tran = uow.BeginTransaction())
				{
					((NHUnitOfWork)uow).Session.Update(keyValue);
					tran.Commit();
				}
			}
		}

		public override string LoadValue(string keyName)
		{
			using (var uow = uowFactory.Create())
			{
				using (var tran = uow.BeginTransaction(TransactionMode.ReadOnly))
				{
					// The key is looked up as the entity identifier; a missing key yields null.
					var result = ((NHUnitOfWork)uow).Session.Get<KeyValue>(keyName);
					tran.Commit();
					return result?.Value;
				}
			}
		}
	}
}
