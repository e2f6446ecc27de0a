/*
 * Flattens a purchase notice from the FZ223 schema into plain intermediate records: the notice,
 * its lots, each lot's item list and items, and customer and classifier records.
 * Notice223IntermediateParser.ExtractIntermediateEntity drives the walk. It copies the
 * notice-level fields, then builds each lot with ExtractLotInfo. ExtractLotInfo calls ExtractNmck
 * for the lot's price choices and ExtractLotItemInfo for every item. A value-type field is copied
 * only when its XML serializer Specified flag is set, so absent values stay null in the nullable
 * members. The parser keeps no state between calls.
 */
using Costs.Eis.Scheme.Scheme223.Current;
using Mirivex.Clr.Standard;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice
{
	/// <summary>
	/// Flat record built from one notice document; nullable members stay null when the source
	/// marked the value as not specified.
	/// </summary>
	public class Notice223Intermediate
	{
		/// <summary>
		/// Not nullable, so it stays 0 when the source has no purchase method code or no notice
		/// data.
		/// </summary>
		public long PurchaseMethod { get; set; }

		public string PurchaseCodeName { get; set; }

		/// <summary>
		/// Comes from the caller's argument, not from the document, and is set even when the item
		/// or its notice data is null.
		/// </summary>
		public Notification223Type NotificationType { get; set; }

		/// <summary>
		/// Null when the source does not mark the date as specified; Notice223WrapperCreator turns
		/// null into DateTime.MinValue.
		/// </summary>
		public DateTime? PublicationDateTime { get; set; }

		public DateTime? PublicationPlannedDate { get; set; }

		public DateTime? DeliveryStartDateTime { get; set; }

		public string Name { get; set; }

		public string Guid { get; set; }

		/// <summary>
		/// Copied without a Specified check, and left at default(DateTime) when there is no notice
		/// data.
		/// </summary>
		public DateTime CreateDateTime { get; set; }

		public string RegistrationNumber { get; set; }

		public Customer223Intermediate Customer { get; set; }

		public Customer223Intermediate Placer { get; set; }

		/// <summary>
		/// Null when the status is not specified or matches no case in ExtractStatus.
		/// </summary>
		public Notification223Status? Status { get; set; }

		public long? Version { get; set; }

		public string UrlEIS { get; set; }

		public string ModificationDescription { get; set; }

		public bool? NotDishonest { get; set; }

		public bool IsCancelled { get; set; }

		public bool JointPurchase { get; set; }

		/// <summary>
		/// Null when there is no notice data; an empty list when the data exists but the item has
		/// no lots.
		/// </summary>
		public List<Notice223LotIntermediate> Lots { get; set; }

	}

	/// <summary>
	/// One lot of the notice, built by ExtractLotInfo. Plan fields come from the lot's plan info
	/// and the rest from its lot data.
	/// </summary>
	public class Notice223LotIntermediate
	{
		public string Guid { get; set; }

		public int OrdinalNumber { get; set; }

		public string Subject { get; set; }

		public string DeliveryPlace { get; set; }

		public bool? ForSmallOrMiddle { get; set; }

		public bool? ExcludePurchaseFromPlan { get; set; }

		public bool? SubcontractorsRequirement { get; set; }

		public bool Cancelled { get; set; }

		public string PlanRegistrationNumber { get; set; }

		public string PlanGuid { get; set; }

		public long? PositionNumber { get; set; }

		public string PositionGuid { get; set; }

		/// <summary>
		/// Filled by ExtractNmck from a max price or single-supplier choice; null when neither is
		/// present.
		/// </summary>
		public decimal? Nmck { get; set; }

		public string NmckTextInfo { get; set; }

		public string PriceFormula { get; set; }

		public decimal? CommodityPrice { get; set; }

		public Notice223IotItemListTypeIntermediate LotItemListType { get; set; }
	}

	public class Notice223IotItemListTypeIntermediate
	{
		public bool? SuperiorityNationalRegime { get; set; }
		
		public List<Notice223LotItemIntermediate> Items { get; set; }
	}

	public class Notice223LotItemIntermediate
	{
		
		public string Guid { get; set; }

		public int OrdinalNumber { get; set; }

		public Classificatior Okpd2 { get; set; }

		public Classificatior Okved2 { get; set; }

		public Classificatior Okei { get; set; }

		/// <summary>
		/// Not nullable; copied directly from the source item's quantity.
		/// </summary>
		public decimal Qty { get; set; }

		public decimal? CommodityItemPrice { get; set; }

		public decimal? CommodityItemPriceRub  { get; set; }

		public string AdditionalInfo { get; set; }

		public bool IsJointLotItem { get; set; }

		public JointLotCustomerData CustomerData { get; set; }

		public bool? ProhibitionNationalRegime { get; set; }

		public bool? ConstraintNationalRegime { get; set; }

		public bool? ExceptionNationalRegime { get; set; }

		public string SubstantiationNationalRegimeValue { get; set; }

		public string SubstantiationInfoNationalRegime { get; set; }
	}

	/// <summary>
	/// Code and name pair, used for the OKPD2, OKVED2 and OKEI classifiers of an item.
	/// </summary>
	public class Classificatior
	{
		public string Code { get; set; }
		public string Name { get; set; }
	}

	/// <summary>
	/// Every member stays null when the source customer or its main info is missing, because
	/// ExtractCustomer then returns an empty instance.
	/// </summary>
	public class Customer223Intermediate
	{
		public string FullName { get; set; }

		public string ShortName { get; set; }

		public string Iko { get; set; }

		public string Inn { get; set; }

		public string Kpp { get; set; }

		public string Ogrn { get; set; }

		public string LegalAddress { get; set; }

		public string PostalAddress { get; set; }

		public string Phone { get; set; }

		public string Email { get; set; }

		public string Okato { get; set; }
		
		public string Okpo { get; set; }
	}

	public class JointLotCustomerData
	{
		public string Inn { get; set; }

		public string Kpp { get; set; }

		public decimal? Nmck { get; set; }
	}

	/// <summary>
	/// Holds no fields, so one instance can serve any number of notices.
	/// </summary>
	public class Notice223IntermediateParser
	{

		/// <summary>
		/// A null item or missing notice data yields a record with only NotificationType set and
		/// Lots left null.
		/// </summary>
		public Notice223Intermediate ExtractIntermediateEntity(Notification223Type notificationType, IPurchaseNoticeItem item)
		{
			var result = new Notice223Intermediate();
			result.NotificationType = notificationType;

			// Null-conditional access makes a null item give null data and null lots instead of
			// throwing.
			var data = item?.PurchaseNoticeData;
			// Lots are added only when the notice data is present, because the Lots list is
			// created only in that branch; lots without data would throw on Add.
			List<lotType> lots = item?.Lots;

			if (data != null)
			{
				if (data.purchaseMethodCodeSpecified)
				{
					result.PurchaseMethod = data.purchaseMethodCode;
				}

				if (data.publicationDateTimeSpecified)
				{
					result.PublicationDateTime = data.publicationDateTime;
				}

				if (data.statusSpecified)
				{
					result.Status = ExtractStatus(data.status);
				}

				if (data.versionSpecified)
				{
					result.Version = data.version;
				}

				if (data.notDishonestSpecified)
				{
					result.NotDishonest = data.notDishonest;
				}


				// Reference-type fields need no Specified flag, because an absent element is
				// already null.
				result.PurchaseCodeName = data.purchaseCodeName;
				result.Name = data.name;
				result.Guid = data.guid;
				result.CreateDateTime = data.createDateTime;
				result.RegistrationNumber = data.registrationNumber;
				// ExtractCustomer never returns null, so Customer and Placer are always set once
				// notice data exists.
				result.Customer = ExtractCustomer(data.customer);
				result.Placer = ExtractCustomer(data.placer);
				result.UrlEIS = data.urlEIS;
				result.ModificationDescription = data.modificationDescription;
				result.Lots = new List<Notice223LotIntermediate>();
			}
			// Planned publication date and documentation delivery start exist only on the
			// purchaseNoticeDataType variant of the notice data.
			if (data is purchaseNoticeDataType purchaseNoticeData)
			{
				if (purchaseNoticeData.publicationPlannedDateSpecified)
				{
					result.PublicationPlannedDate = purchaseNoticeData.publicationPlannedDate;
				}

				// If the documentation delivery block is absent, the whole expression is null and
				// DeliveryStartDateTime stays null.
				result.DeliveryStartDateTime = purchaseNoticeData.documentationDelivery?.deliveryStartDateTime;
			}

			if (data != null && lots != null)
			{
				foreach (var lot in lots)
				{
					result.Lots.Add(ExtractLotInfo(lot));
				}
			}

			return result;
		}

		/// <summary>
		/// Items always gets an empty list, so callers can enumerate it even when the lot has no
		/// lot data or items.
		/// </summary>
		private Notice223LotIntermediate ExtractLotInfo(lotType lot)
		{
			// The plan fields use null-conditional access, so a lot without plan info gets null in
			// all four. LotItemListType and its Items list are created here up front, so neither
			// is ever null.
			var result = new Notice223LotIntermediate
			{
				Guid = lot.guid,
				OrdinalNumber = lot.ordinalNumber,
				Cancelled = lot.cancelled,
				PlanRegistrationNumber = lot.lotPlanInfo?.planRegistrationNumber,
				PlanGuid = lot.lotPlanInfo?.planGuid,
				PositionNumber = lot.lotPlanInfo?.positionNumber,
				PositionGuid = lot.lotPlanInfo?.positionGuid,
				LotItemListType = new Notice223IotItemListTypeIntermediate {Items = new List<Notice223LotItemIntermediate>()}
			};

			// Without lot data, only the identity, cancellation and plan fields are filled;
			// Subject, prices and flags stay null.
			if (lot.lotData != null)
			{
				result.Subject = lot.lotData.subject;
				result.DeliveryPlace = lot.lotData.deliveryPlace?.address;
				// Writes Nmck, NmckTextInfo and CommodityPrice onto this same result object.
				ExtractNmck(lot.lotData, ref result);

				if (lot.lotData.forSmallOrMiddleSpecified)
				{
					result.ForSmallOrMiddle = lot.lotData.forSmallOrMiddle;
				}

				if (lot.lotData.excludePurchaseFromPlanSpecified)
				{
					result.ExcludePurchaseFromPlan = lot.lotData.excludePurchaseFromPlan;
				}

				if (lot.lotData.subcontractorsRequirementSpecified)
				{
					result.SubcontractorsRequirement = lot.lotData.subcontractorsRequirement;
				}

				if (lot.lotData.lotItems != null)
				{
					// The superiority flag belongs to the item list as a whole, not to single
					// items.
					if (lot.lotData.lotItems.superiorityNationalRegimeSpecified)
					{
						result.LotItemListType.SuperiorityNationalRegime = lot.lotData.lotItems.superiorityNationalRegime;
					}

					if (lot.lotData.lotItems.lotItem != null)
					{
						foreach (var lotItem in lot.lotData.lotItems.lotItem)
						{
							result.LotItemListType.Items.Add(ExtractLotItemInfo(lotItem));
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Items and ItemsElementName are parallel arrays: the element name at index i says how to
		/// cast Items[i].
		/// </summary>
		private void ExtractNmck(
			Costs.Eis.Scheme.Scheme223.Current.lotTypeLotData lotData,
			ref Notice223LotIntermediate lotIntermediate)
		{
			// With no price choices, all three price fields stay null.
			if (lotData.Items != null)
			{
				for (var i = 0; i < lotData.Items.Length; i++)
				{
					// For example, Items [1500m, "see docs"] with names [maxPriceSpecified,
					// nmckTextInformationSpecified] sets Nmck to 1500 and NmckTextInfo to "see
					// docs". A choice with no case below passes through the switch and changes
					// nothing.
					switch (lotData.ItemsElementName[i])
					{
						// These three choices carry no value that is kept here, so they are
						// skipped.
						case Scheme.Scheme223.Current.ItemsChoiceType3.nmckSpecified:
							{
								break;
							}
						case Scheme.Scheme223.Current.ItemsChoiceType3.customerRequirementsSpecified:
							{
								break;
							}
						case Scheme.Scheme223.Current.ItemsChoiceType3.smallBusinessSubbjectSpecified:
							{
								break;
							}
						// Either max price or the single-supplier marker fills Nmck; if both
						// appear, the later one in document order wins.
						case Scheme.Scheme223.Current.ItemsChoiceType3.maxPriceSpecified:
						case Scheme.Scheme223.Current.ItemsChoiceType3.ndaSingleSupplierSpecified:
							{
								// The cast unboxes, so the item must be a boxed decimal, otherwise
								// an InvalidCastException is thrown.
								lotIntermediate.Nmck = (decimal)lotData.Items[i];
								break;
							}
						case Scheme.Scheme223.Current.ItemsChoiceType3.nmckTextInformationSpecified:
							{
								lotIntermediate.NmckTextInfo = (string)lotData.Items[i];
								break;
							}
						case Scheme.Scheme223.Current.ItemsChoiceType3.commodityPriceSpecified:
							{
								lotIntermediate.CommodityPrice = (decimal)lotData.Items[i];
								break;
							}
					}
				}
			}
		}

		/// <summary>
		/// Each Specified flag guards a value type, so an absent price or regime flag stays null
		/// instead of becoming zero or false.
		/// </summary>
		private Notice223LotItemIntermediate ExtractLotItemInfo(lotItemType lotItem)
		{
			var result = new Notice223LotItemIntermediate
			{
				Guid = lotItem.guid,
				OrdinalNumber = lotItem.ordinalNumber,
				Qty = lotItem.qty,
				AdditionalInfo = lotItem.additionalInfo
			};

			// The price and the rouble price are copied separately; neither is derived from the
			// other here.
			if (lotItem.commodityItemPriceSpecified)
			{
				result.CommodityItemPrice = lotItem.commodityItemPrice;
			}

			if (lotItem.commodityItemPriceRubSpecified)
			{
				result.CommodityItemPriceRub = lotItem.commodityItemPriceRub;
			}

			// Item holds either an OKPD2 or an OKVED2 product, so at most one of the two
			// classifiers is filled.
			if (lotItem.Item is okpd2ProductType okpd2)
			{
				result.Okpd2 = new Classificatior
				{
					Code = okpd2.code,
					Name = okpd2.name
				};
			}
			if (lotItem.Item is okved2ProductType okved2)
			{
				result.Okved2 = new Classificatior
				{
					Code = okved2.code,
					Name = okved2.name
				};
			}

			// OKEI is a separate element, so it can be set together with either product
			// classifier.
			if (lotItem.okei != null)
			{
				result.Okei = new Classificatior
				{
					Code = lotItem.okei.code,
					Name = lotItem.okei.name
				};
			}

			if (lotItem.prohibitionNationalRegimeSpecified)
			{
				result.ProhibitionNationalRegime = lotItem.prohibitionNationalRegime;
			}

			if (lotItem.constraintNationalRegimeSpecified)
			{
				result.ConstraintNationalRegime = lotItem.constraintNationalRegime;
			}

			if (lotItem.exceptionNationalRegimeSpecified)
			{
				result.ExceptionNationalRegime = lotItem.exceptionNationalRegime;
			}
			
			// The two substantiation strings are copied as they are and are null when absent.
			result.SubstantiationNationalRegimeValue = lotItem.substantiationNationalRegimeValue;
			result.SubstantiationInfoNationalRegime = lotItem.substantiationInfoNationalRegime;

			return result;
		}

		/// <summary>
		/// Maps the schema status to the domain status by matching letter; any other value gives
		/// null.
		/// </summary>
		private Notification223Status? ExtractStatus(purchaseNoticeStatusType status)
		{
			switch (status)
			{
				case purchaseNoticeStatusType.F:
					{
						return Notification223Status.F;
					}
				case purchaseNoticeStatusType.P:
					{
						return Notification223Status.P;
					}
				case purchaseNoticeStatusType.I:
					{
						return Notification223Status.I;
					}
				case purchaseNoticeStatusType.M:
					{
						return Notification223Status.M;
					}
				default:
					{
						return null;
					}
			}
		}

		/// <summary>
		/// Returns an empty customer rather than null, so callers can read its fields without a
		/// null check.
		/// </summary>
		private Customer223Intermediate ExtractCustomer(customerInfoType data)
		{
			// Covers both a null customer and a customer without main info.
			if (data?.mainInfo == null)
			{
				return new Customer223Intermediate();
			}
			var result = new Customer223Intermediate
			{
				FullName = data.mainInfo.fullName,
				ShortName = data.mainInfo.shortName,
				Inn = data.mainInfo.inn,
				Kpp = data.mainInfo.kpp,
				Iko = data.mainInfo.iko,
				Ogrn = data.mainInfo.ogrn,
				Okato = data.mainInfo.okato,
				Okpo = data.mainInfo.okpo,
				LegalAddress = data.mainInfo.legalAddress,
				PostalAddress = data.mainInfo.postalAddress,
				Phone = data.mainInfo.phone,
				Email = data.mainInfo.email
			};
			
			return result;
		}
	}
}
