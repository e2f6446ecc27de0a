/*
 * Generic client for create, read, update and delete calls on an entity controller whose route is
 * given as entityPath. Each public method builds a relative URL under that path, sends one HTTP
 * request and throws the exception made from any non-success response; successful bodies are read
 * as entities, validation results or action results. Three virtual hooks let subclasses adjust
 * data: PreSendItem runs before Add, Update and Validate send an entity, and PostFetchItems and
 * PostFetchItem run on what GetAll and Get return. The base versions change nothing.
 */
using System.Collections.Generic;
using System.Net.Http;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Costs.Domain;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class EntityRemoteService<T> : IEntityService<T>, IEntityDictionaryService<T> where T : class, IEntity
  {
    protected readonly HttpClient client;
    protected readonly string entityPath;

    public EntityRemoteService(HttpClient client, string entityPath)
    {
      this.client = client;
      this.entityPath = entityPath;
    }

    public virtual IList<T> GetAll()
    {
      var requestUri = $@"{entityPath}/getall";
      var response = client.GetResponse(requestUri);
      if (!response.IsSuccessStatusCode)
        throw response.CreateException();

      var result = response.GetContent<IList<T>>();
      // PostFetchItems runs on the whole list first, and PostFetchItem then runs on each element
      // of the list it returned, so an override may replace or filter the list before per-item
      // handling.
      result = PostFetchItems(result);
      foreach (var item in result)
        PostFetchItem(item);
      return result;
    }

    public T Get(int id)
    {
      var requestUri = $@"{entityPath}/get?id={id}";
      var response = client.GetResponse(requestUri);
      if (!response.IsSuccessStatusCode)
        throw response.CreateException();

      var result = response.GetContent<T>();
      PostFetchItem(result);
      return result;
    }

    public void Delete(int id)
    {
      var requestUri = $@"{entityPath}/delete?id={id}";
      var response = client.DeleteAsync(requestUri).Result;

      if (!response.IsSuccessStatusCode)
        throw response.CreateException();

      // A success status alone does not confirm the delete. The body is a validation result, and
      // any errors in it become a ValidationErrorsException.
      var validationResult = response.GetContent<ValidationResult>();
      if (validationResult.HasErrors()) throw new ValidationErrorsException(validationResult);
    }

    public EntityActionResult Update(T entity, bool ignoreWarnings)
    {
      var requestUri = $@"{entityPath}/update?id={entity.Id}&ignoreWarnings={ignoreWarnings}";
      // PreSendItem's return value is discarded here and in Add and Validate, so an override must
      // change the entity in place for its changes to be sent.
      PreSendItem(entity);
      var response = client.Put(requestUri, entity);

      if (!response.IsSuccessStatusCode)
        throw response.CreateException();

      var validationResult = response.GetContent<ValidationResult>();
      // A null validation result counts as success and returns the entity's current Id. Warnings
      // not ignored are a refusal too: the server saved nothing and returned them to be asked about.
      return validationResult != null && validationResult.HasErrorsOrWarnings()
        ? EntityActionResult.Fail(validationResult)
        : EntityActionResult.Success(entity.Id);
    }

    public IList<DependencyChain> GetDependencies(T entity)
    {
      var requestUri = $@"{entityPath}/dep?depId={entity.Id}";
      var response = client.GetResponse(requestUri);

      if (!response.IsSuccessStatusCode)
        throw response.CreateException();

      return response.GetContent<IList<DependencyChain>>();
    }

    public EntityActionResult Add(T entity, bool ignoreWarnings)
    {
      var requestUri = $@"{entityPath}/add?ignoreWarnings={ignoreWarnings}";
      PreSendItem(entity);
      var response = client.Post(requestUri, entity);

      if (response.IsSuccessStatusCode)
      {
        var result = response.GetContent<EntityActionResult>();

        if (result.IsFail)
          return result;
        
        // On success the server-assigned Id is written back into the caller's entity. If a
        // non-failing result carried no Id, .Value would throw InvalidOperationException.
        entity.Id = result.Id.Value;
        return EntityActionResult.Success(entity.Id);
      }

      throw response.CreateException();
    }

    public EntityActionResult Validate(T entity)
    {
      var requestUri = $@"{entityPath}/validate";
      PreSendItem(entity);
      var response = client.Put(requestUri, entity);

      if (response.IsSuccessStatusCode)
        return EntityActionResult.Fail(response.GetContent<ValidationResult>());

      throw response.CreateException();
    }

    protected virtual void PostFetchItem(T item)
    {
    }

    protected virtual IList<T> PostFetchItems(IList<T> items)
    {
      return items;
    }

    protected virtual T PreSendItem(T entity)
    {
      return entity;
    }
  }
}
