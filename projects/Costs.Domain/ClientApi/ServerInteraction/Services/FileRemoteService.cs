/*
 * Reads and writes files on the server through api/files endpoints. Downloads return the response
 * body as a byte array, and uploads send bytes and return the hash string the server reports.
 * Downloads and uploads wait on the task's Result, so they block the calling thread. Any
 * non-success status becomes a thrown exception.
 */
using System;
using System.IO;
using System.Net.Http;

using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class FileRemoteService : IFileService
  {
    private readonly HttpClient client;

    public FileRemoteService(HttpClient client)
    {
      this.client = client;
    }

    public byte[] GetFileByOwner(FileOwnerType ownerType, int fileId)
    {
      // A zero id returns null without contacting the server.
      if (fileId == 0)
        return null;

      // The owner type is cast to int, so the query carries its number: a member with value 3
      // sends ownertype=3.
      return GetFileInternal($"api/files/by-owner?ownertype={(int)ownerType}&fileid={fileId}");
    }

    [Obsolete]
    public byte[] GetFileByHash(string hash)
    {
      return GetFileInternal($"api/files/byhash?hash={hash}");
    }

    public long GetFileLengthByHash(string hash)
    {
      var requestUri = $"api/files/filelengthbyhash?hash={hash}";
      var response = client.GetResponse(requestUri);

      if (response.IsSuccessStatusCode)
        return response.GetContent<long>();

      throw response.CreateException();
    }

    private byte[] GetFileInternal(string query)
    {
      var response = client.GetAsync(query).Result;

      if (response.IsSuccessStatusCode)
        return response.GetContent<byte[]>();

      throw response.CreateException();
    }

    private string PostFileAndGetHashInternal(byte[] data)
    {
      var response = client.PostAsync("api/files/write", data).Result;

      if (response.IsSuccessStatusCode)
        return response.Content.ReadAsAsync<string>().Result;

      throw response.CreateException();
    }

    public string PostFileAndGetHash(byte[] data)
    {
      return PostFileAndGetHashInternal(data);
    }

    public string PostFileAndGetHash(Stream stream)
    {
      byte[] data;
      // The stream is copied from its current position to its end into memory and posted as one
      // byte array. The stream itself is left open.
      using (var mem = new MemoryStream())
      {
        stream.CopyTo(mem);
        data = mem.ToArray();
      }

      return PostFileAndGetHashInternal(data);
    }

    public AttachedFileProperties GetFilePropertiesByOwner(FileOwnerType ownerType, int fileId)
    {
      throw new NotImplementedException();
    }
  }
}
