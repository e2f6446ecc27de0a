/*
 * Records which закупка ids each client session has open for editing by passing the session id and
 * the id to the editors coordinator when they are added and removed. Both endpoints refuse a call
 * with no session id, or with an id of zero or less, before the coordinator is reached.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Costs.NetUtils;
using Costs.Server;
using Costs.Server.BackendServices;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ZakupkaCoordination")]
    public class ZakupkaCoordinationController : CostsControllerBase
    {
        private readonly IЗакупкаEditorsCoordinator _закупкаEditorsCoordinator;

        public ZakupkaCoordinationController(IЗакупкаEditorsCoordinator закупкаEditorsCoordinator)
        {
            _закупкаEditorsCoordinator = закупкаEditorsCoordinator;
        }

        [HttpPost, Route("add")]
        public void Add(int id)
        {
            string session = GetSession();
            // Add binds the simple id from the query string, as Web API does by default, while
            // Remove reads it from the request body.
            if(string.IsNullOrEmpty(session) || id <= 0)
            {
                throw new Exception("string.IsNullOrEmpty(sessionId) || id <= 0");
            }
            // The session id is the key, so the same id added from two sessions is recorded under
            // each session.
            _закупкаEditorsCoordinator.AddЗакупкаId(session, id);
        }

        [HttpPost, Route("remove")]
        public void Remove([FromBody]int id)
        {
            string session = GetSession();
            if(string.IsNullOrEmpty(session) || id <= 0)
            {
                throw new Exception("string.IsNullOrEmpty(sessionId) || id <= 0");
            }
            _закупкаEditorsCoordinator.RemoveЗакупкаId(session, id);
        }

        private string GetSession()
        {
            return GetSessionId();
        }
    }
}
