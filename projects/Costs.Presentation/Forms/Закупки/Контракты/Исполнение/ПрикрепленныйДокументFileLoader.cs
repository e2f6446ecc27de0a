/*
 * Prepares a local file for attachment, returning its name, hash and size together with the given
 * description and type. In validation-only mode the file is only checked for existence and gets an
 * empty hash. Otherwise its contents are posted through the file service, which returns the hash.
 */
using System;
using System.IO;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{

    internal class ПрикрепленныйДокументFileLoader
    {
        private IFileService fileService;
        private readonly Func<string> getHash;

        public ПрикрепленныйДокументFileLoader(IFileService fileService)
        {
            this.fileService = fileService;
        }

        internal (AttachedFileInfo file, string описание, int тип) LoadFile(string path, string description, bool onlyForValidation, int тип = 0)
        {
            var fileInfo = new FileInfo(path);

            if (!fileInfo.Exists)
            {
                // A missing file stops the load before anything is uploaded.
                throw new FileNotFoundException("Не найден файл для прикрепления", path);
            }

            string hash;
            if (onlyForValidation)
                hash = "";
            else
                using (var fileReadStream = File.OpenRead(path))
                {
                    // The read stream is disposed by the using block once the service returns,
                    // even if the post throws.
                    hash = this.fileService.PostFileAndGetHash(fileReadStream);
                }

            Path.GetFileName(path);
            return (
                new AttachedFileInfo(fileInfo.Name, hash, fileInfo.Length),
                description,
                тип);
        }
    }
}
