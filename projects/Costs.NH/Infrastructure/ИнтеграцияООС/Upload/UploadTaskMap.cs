/*
 * Fluent NHibernate mapping for UploadTask. Most properties map to columns of their own name.
 * Several Cyrillic or renamed properties get explicit Latin column names, such as ТипЗагрузки →
 * TypeUploadObj and UploadState → SendingStatus. Two file-info components are flattened into
 * columns carrying request_ and response_ prefixes.
 */
using Costs.Domain.ИнтеграцияООС;
using FluentNHibernate.Mapping;
using NHibernate.Type;
using Mirivex.NHibernate;

namespace Costs.Infrastructure.ИнтеграцияООС.Upload
{
    public class UploadTaskMap:ClassMap<UploadTask>
    {
        public UploadTaskMap()
        {
            Id(x => x.Id);
            Map(x => x.UserId).Nullable();
            Map(x => x.RequestDocumentId).Index("index_requestDocumentId");
            Map(x => x.RequestDocumentName);
            // For the request file, Hash and Size are NOT NULL and only Name may be null. The
            // response component below allows all three to be null.
            Component(x => x.RequestDocumentInfo,
                c =>
                {
                    c.Map(cc => cc.Name).Nullable();
                    c.Map(cc => cc.Hash).Not.Nullable();
                    c.Map(cc => cc.Size).Not.Nullable();
                })
                .ColumnPrefix("request_");

            Map(x => x.ТипЗагрузки).Column("TypeUploadObj");
            Map(x => x.IdСущности).Column("EntityId").Nullable();
            Map(x => x.Закон).Column("zakon");
            Map(x => x.Заказчик).Column("customer");
            // Indexed, like RequestDocumentId above, so lookups by sending status and by request
            // document avoid full scans.
            Map(x => x.UploadState).Column("SendingStatus").Index("index_sendingstatus");
            // Column defaults apply when the database inserts a row without these values: the
            // enum's default for LastError and false for CancelledByUser.
            Map(x => x.LastError).Default(default(UploadTaskLastError));
            Map(x => x.CancelledByUser).Default(false);
            Map(x => x.SendingException).Nullable();
            Map(x => x.Created);
            Map(x => x.Modified);
            Map(x => x.UploadProtocolResult).Column("UploadResult");
            Map(x => x.RefId).Nullable();
            Map(x => x.LoadId).Nullable();
            Map(x => x.CorrectedId).Nullable();
            Map(x => x.CorrectionKind).Nullable();
            Component(x => x.ResponseContentInfo,
                c =>
                {
                    c.Map(cc => cc.Name).Nullable();
                    c.Map(cc => cc.Hash).Nullable();
                    c.Map(cc => cc.Size).Nullable();
                })
                .ColumnPrefix("response_");
            Map(x => x.ЗакупкаId).Nullable();
        }
    }
}
