/*
 * Resolves EIS purchase notice names to their deserialization types, and those types to
 * Notification223Type values. The constructor fills two dictionaries in step, so every registered
 * name yields a type that also has an enum entry. Lookups by XML tag and by FTP folder go through
 * the same map, so a tag name also serves as its folder name.
 */
using Costs.Eis.Scheme.Scheme223.Current;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice
{
	public class Notice223TypesMapper
	{
		private Dictionary<string, Type> noticeStringTypeMap = new Dictionary<string, Type>();
		private Dictionary<Type, Notification223Type> noticeTypeEnumMap = new Dictionary<Type, Notification223Type>();
		
		public Notice223TypesMapper()
		{
			RegisterType<purchaseNotice>("purchaseNotice", Notification223Type.PurchaseNotice);
			RegisterType<purchaseNoticeAE>("purchaseNoticeAE", Notification223Type.PurchaseNoticeAE);
			RegisterType<purchaseNoticeOA>("purchaseNoticeOA", Notification223Type.PurchaseNoticeOA);
			RegisterType<purchaseNoticeEP>("purchaseNoticeEP", Notification223Type.PurchaseNoticeEP);
			RegisterType<purchaseNoticeZKESMBO>("purchaseNoticeZKESMBO", Notification223Type.PurchaseNoticeZKESMBO);
			RegisterType<purchaseNoticeAESMBO>("purchaseNoticeAESMBO", Notification223Type.PurchaseNoticeAESMBO);
			RegisterType<purchaseNoticeZPESMBO>("purchaseNoticeZPESMBO", Notification223Type.PurchaseNoticeZPESMBO);
			RegisterType<purchaseNoticeKESMBO>("purchaseNoticeKESMBO", Notification223Type.PurchaseNoticeKESMBO);
		}

		/// <summary>
		/// The constraint admits only IPurchaseNotice types. Dictionary.Add throws
		/// ArgumentException on a repeated tag or type, so each name and type can be registered
		/// only once.
		/// </summary>
		private void RegisterType<T>(string tagName, Notification223Type notificationType) where T : IPurchaseNotice
		{
			noticeStringTypeMap.Add(tagName, typeof(T));
			noticeTypeEnumMap.Add(typeof(T), notificationType);
		}

		/// <summary>
		/// An unregistered name, for example "purchaseNoticeXX", raises ArgumentException with that
		/// name in the message rather than returning null.
		/// </summary>
		private Type ТипИзвещенияПоИмени(string name)
		{
			if (noticeStringTypeMap.ContainsKey(name))
			{
				return noticeStringTypeMap[name];
			}
			else
			{
				throw new ArgumentException("Тип извещения не поддерживается: " + name);
			}
		}

		/// <summary>
		/// Both this method and the tag list return the same keys as a new list on each call.
		/// </summary>
		public List<string> ИспользуемыеПапки()
		{
			return noticeStringTypeMap.Select(x => x.Key).ToList();
		}
		
		public List<string> ИспользуемыеТэги()
		{
			return noticeStringTypeMap.Select(x => x.Key).ToList();
		}

		public Type ТипИзвещенияПоТэгу(string tagName)
		{
			return ТипИзвещенияПоИмени(tagName);
		}

		public Type ТипИзвещенияПоПапкеНаFtp(string pathName)
		{
			return ТипИзвещенияПоИмени(pathName);
		}

		/// <summary>
		/// Uses the indexer directly, so a type not registered in the constructor throws
		/// KeyNotFoundException.
		/// </summary>
		public Notification223Type ЭлементПеречисленияПоТипу(Type t)
		{
			return noticeTypeEnumMap[t];
		}
	}
}
