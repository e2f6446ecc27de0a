/*
 * Adds two extension methods for UploadTask. InProgress counts NotSent and ServerProcessing as
 * still running. UploadTaskStateToString turns the state into Russian text for users, refining
 * ServerProcessed by the protocol result and NotSent by the correction kind. A null task gives
 * false or null. Unknown enum values throw NotSupportedException, so a new enum member needs a
 * case here.
 */
using System;

namespace Costs.Domain.ИнтеграцияООС {
    public static class UploadTaskStateExtension {
        public static bool InProgress(this UploadTask task) {
            if (task == null) {
                return false;
            }

            // Cancelled, ServerProcessed, ProcessedWithError and any other state return false.
            return task.UploadState == UploadTaskState.NotSent ||
                   task.UploadState == UploadTaskState.ServerProcessing;
        }

        public static string UploadTaskStateToString(this UploadTask task) {
            if (task == null) {
                return null;
            }

            switch (task.UploadState) {
                case UploadTaskState.Cancelled:
                    // The CancelledByUser flag is the only thing that separates the two
                    // cancellation messages.
                    return task.CancelledByUser
                        ? "Отправка отменена пользователем"
                        : "Отправка отменена";
                case UploadTaskState.ServerProcessed:
                    switch (task.UploadProtocolResult) {
                        case UploadProtocolResult.Failure:
                            return "Не принято ЕИС: требуется исправление ошибок";
                        case UploadProtocolResult.Success:
                            return "Отправлено и принято ЕИС";
                        case UploadProtocolResult.Processing:
                            return "Отправлено и проверяется ЕИС";
                        // Unspecified shows a placeholder instead of throwing, unlike an unlisted
                        // result.
                        case UploadProtocolResult.Unspecified:
                            return "...";
                        default:
                            throw new NotSupportedException($"UploadProtocolResult {task.UploadProtocolResult}");
                    }
                case UploadTaskState.ServerProcessing:
                    return "Обрабатывается сервером ЕИС";
                case UploadTaskState.ProcessedWithError:
                    return "Не найден документ для отправки в ЕИС";
                case UploadTaskState.NotSent:
                    // A null CorrectionKind becomes the enum's zero value. That value must match
                    // one of the cases below, or the method throws.
                    switch (task.CorrectionKind.GetValueOrDefault()) {
                        case ИсполнениеEisUploadCorrectionKind.NoCorrection:
                            return "Идет отправка в ЕИС";
                        case ИсполнениеEisUploadCorrectionKind.НаПодготовке:
                            return "Есть версия на подготовке. Идет отправка в ЕИС";
                        case ИсполнениеEisUploadCorrectionKind.НеПройденКонтроль:
                            return "Был не пройден контроль. Идет отправка в ЕИС";
                        case ИсполнениеEisUploadCorrectionKind.НеПройденКонтрольНомерВерсии:
                            return "Был не пройден контроль номера версии. Идет отправка в ЕИС";
                        default:
                            throw new NotSupportedException($"CorrectionKind {task.CorrectionKind}");
                    }
                // Any state not listed above lands here, so this also throws for new
                // UploadTaskState members.
                default:
                    throw new NotSupportedException($"UploadState {task.UploadState}");
            }
        }
    }
}
