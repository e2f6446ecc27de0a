/*
 * Client-side dictionary service for Заказчик entities. Create, read, update, delete and
 * dependency queries go through EntityRemoteService on "api/заказчик", and the existence check
 * uses the separate "api/ЗаказчикEx/exists" route. One lock serializes every call except Validate.
 * Add, Update and Delete raise OnChanged after the remote call returns, while the lock is still
 * held.
 */
using System;
using Costs.ClientApi.Core;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services {
  public class ЗаказчикRemoteService : IЗаказчикService, IEntityService<Заказчик>, IEntityDictionaryService<Заказчик> {
    private const string ExApiPath = "api/ЗаказчикEx";
    private const string DefaultApiPath = "api/заказчик";
    private System.Net.Http.HttpClient client;
    private EntityRemoteService<Заказчик> entityService;
    private readonly object syncRoot = new object();

    public ЗаказчикRemoteService(System.Net.Http.HttpClient client) {
      this.client = client;
      this.entityService = new EntityRemoteService<Заказчик>(client, DefaultApiPath);
    }

    public bool Exists() => Exist(); // the built IЗаказчикService names it Exists

    /// <summary>
    /// Returns the server's boolean on success and throws the exception built from the response
    /// otherwise.
    /// </summary>
    public bool Exist() {
      lock (this.syncRoot) {
        var response = this.client.GetResponse($@"{ExApiPath}/exists");
        if (response.IsSuccessStatusCode)
          return response.GetContent<bool>();
        throw response.CreateException();
      }
    }

    /// <summary>
    /// Загружает справочник
    /// </summary>
    /// <returns>Справочник заказчиков</returns>
    public System.Collections.Generic.IList<Заказчик> GetAll() {
      lock (this.syncRoot)
        return this.entityService.GetAll();
    }

    #region Реализация IEntityDictionaryService<Заказчик>

    public delegate void ЗаказчикиChangedEventHandler(object sender, EventArgs e);
    /// <summary>
    /// Handlers run while syncRoot is held, so other threads that call this service wait until the
    /// handlers finish.
    /// </summary>
    public event ЗаказчикиChangedEventHandler OnChanged;

    public void Delete(int id) {
      lock (syncRoot) {
        this.entityService.Delete(id);
        // Raised only if the delete returns without throwing.
        OnChanged?.Invoke(this, new EventArgs());
      }
    }

    public Заказчик Get(int id) {
      lock (syncRoot)
        return entityService.Get(id);
    }

    public EntityActionResult Add(Заказчик entity, bool ignoreWarnings) {
      lock (syncRoot) {
        var result = entityService.Add(entity, ignoreWarnings);
        // Raised whenever Add returns, whatever the EntityActionResult contains.
        OnChanged?.Invoke(this, new EventArgs());
        return result;
      }
    }

    /// <summary>
    /// Runs without the lock, so it can overlap with other calls.
    /// </summary>
    public EntityActionResult Validate(Заказчик entity) {
      return entityService.Validate(entity);
    }

    public EntityActionResult Update(Заказчик entity, bool ignoreWarnings) {
      lock (syncRoot) {
        var result = entityService.Update(entity, ignoreWarnings);
        OnChanged?.Invoke(this, new EventArgs());
        return result;
      }
    }

    public System.Collections.Generic.IList<Mirivex.Domain.DependencyChain> GetDependencies(Заказчик entity) {
      lock (syncRoot)
        return entityService.GetDependencies(entity);
    }
    #endregion
  }
}
