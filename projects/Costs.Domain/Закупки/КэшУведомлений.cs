/*
 * Holds one cached notification: its key date, notification type, the related entity's name, class
 * and root flag, and user, stage and report-deadline texts. Each text setter stores null or empty
 * as given and caps any other value through TrimLength. A separate comparer defines equality by
 * content, so hashed collections can treat two instances with the same notification data as one.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.Контракты;

namespace Costs.Domain.Закупки {
    /// <summary>
    /// Lets hashed collections and Distinct-style operations match cached notifications by content
    /// through the static methods below.
    /// </summary>
    public class КэшУведомленийContentEqualityComparer : IEqualityComparer<КэшУведомлений> {
        public bool Equals(КэшУведомлений x, КэшУведомлений y) {
            return КэшУведомлений.ContentEqual(x, y);
        }

        public int GetHashCode(КэшУведомлений obj) {
            return КэшУведомлений.GetContentHashCode(obj);
        }
    }

    public class КэшУведомлений : VersionedEntityImpl, IValidable, ICopyFactory<КэшУведомлений> {
        /// <summary>
        /// Compares the backing fields, so null and "" count as different.
        /// ЭтапПроведения_Информация starts as "" but stores null when set to null, so those two
        /// instances are unequal. ZakupkaId is not part of the comparison.
        /// </summary>
        public static bool ContentEqual(КэшУведомлений x, КэшУведомлений y) {
            return x.KeyDate == y.KeyDate &&
                x.NotificationType == y.NotificationType &&
                x.relatedEntity_Name == y.relatedEntity_Name &&
                x.relatedEntity_ClassName == y.relatedEntity_ClassName &&
                x.RelatedEntity_IsAggregateRoot == y.RelatedEntity_IsAggregateRoot &&
                x.пользовательское_Message == y.пользовательское_Message &&
                x.этапПроведения_Этап == y.этапПроведения_Этап &&
                x.этапПроведения_Место == y.этапПроведения_Место &&
                x.этапПроведения_Информация == y.этапПроведения_Информация &&
                x.срокОтчетности_Message == y.срокОтчетности_Message &&
                x.СрокОтчетности_ТипОтчета == y.СрокОтчетности_ТипОтчета;
        }

        /// <summary>
        /// Hashing on KeyDate alone agrees with ContentEqual, since equal contents share a KeyDate.
        /// Notifications with the same date fall into one bucket and are told apart by
        /// ContentEqual.
        /// </summary>
        public static int GetContentHashCode(КэшУведомлений obj) {
            return obj.KeyDate.GetHashCode();
        }

        public virtual DateTime KeyDate { get; set; }
        public virtual NotificationType NotificationType { get; set; }
        public virtual int? ZakupkaId { get; set; }

        private string relatedEntity_Name;
        public virtual string RelatedEntity_Name {
            get { return relatedEntity_Name; }
            // Null or empty values skip the cap and are stored unchanged; other values go through
            // TrimLength(1000). The string setters below follow the same pattern.
            set {
                if (string.IsNullOrEmpty(value)) {
                    relatedEntity_Name = value;
                    return;
                }
                relatedEntity_Name = value.TrimLength(1000);
            }
        }
        private string relatedEntity_ClassName;
        public virtual string RelatedEntity_ClassName {
            get { return relatedEntity_ClassName; }
            set {
                if (string.IsNullOrEmpty(value)) {
                    relatedEntity_ClassName = value;
                    return;
                }
                relatedEntity_ClassName = value.TrimLength(1000);
            }
        }
        public virtual bool RelatedEntity_IsAggregateRoot { get; set; }
        private string пользовательское_Message;
        public virtual string Пользовательское_Message {
            get { return пользовательское_Message; }
            set {
                if (string.IsNullOrEmpty(value)) {
                    пользовательское_Message = value;
                    return;
                }
                пользовательское_Message = value.TrimLength(1000);
            }
        }
        private string этапПроведения_Этап;
        public virtual string ЭтапПроведения_Этап {
            get { return этапПроведения_Этап; }
            set {
                if (string.IsNullOrEmpty(value)) {
                    этапПроведения_Этап = value;
                    return;
                }
                этапПроведения_Этап = value.TrimLength(1000);
            }
        }
        private string этапПроведения_Место;
        public virtual string ЭтапПроведения_Место {
            get { return этапПроведения_Место; }
            set {
                if (string.IsNullOrEmpty(value)) {
                    этапПроведения_Место = value;
                    return;
                }
                этапПроведения_Место = value.TrimLength(1000);
            }
        }
        /// <summary>
        /// This is the only text field that starts as "" rather than null, and its cap is 2000
        /// instead of 1000.
        /// </summary>
        private string этапПроведения_Информация = "";
        public virtual string ЭтапПроведения_Информация {
            get { return этапПроведения_Информация; }
            set {
                if (string.IsNullOrEmpty(value)) {
                    этапПроведения_Информация = value;
                    return;
                }
                этапПроведения_Информация = value.TrimLength(2000);
            }
        }
        private string срокОтчетности_Message;
        public virtual string СрокОтчетности_Message {
            get { return срокОтчетности_Message; }
            set {
                if (string.IsNullOrEmpty(value)) {
                    срокОтчетности_Message = value;
                    return;
                }
                срокОтчетности_Message = value.TrimLength(1000);
            }
        }

        public virtual ОтчетВУведомлениях? СрокОтчетности_ТипОтчета { get; set; }

        /// <summary>
        /// The cache entry imposes no rules of its own; this always reports success.
        /// </summary>
        public virtual ValidationResult Validate() {
            return ValidationResult.Ok;
        }

        /// <summary>
        /// The copy comes from CloneWithoutId, so it is meant to be saved as a new record.
        /// </summary>
        public virtual КэшУведомлений CreateCopy() {
            return (КэшУведомлений)this.CloneWithoutId();
        }
    }

}
