/*
 * Reads and saves a single execution-information record through its repository, keyed by
 * ispolnenieId, with no transformation in between.
 */
using System.Web.Http;
using Costs.Domain;
using Costs.Server.Repositories;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/IspolnenieLoadid")]
    public class IspolnenieLoadidController : CostsControllerBase
    {
        private readonly IИнформацияОбИсполненииEisRepository информацияОбИсполненииEisRepository;

        public IspolnenieLoadidController(IИнформацияОбИсполненииEisRepository информацияОбИсполненииEisRepository)
        {
            this.информацияОбИсполненииEisRepository = информацияОбИсполненииEisRepository;
        }

        [HttpGet]
        [Route("GetValue")]
        public ИнформацияОбИсполненииEis GetValue(int ispolnenieId)
        {
            // Whatever the repository returns for an unknown id is sent back as it is.
            return информацияОбИсполненииEisRepository.Get(ispolnenieId);
        }
        
        [HttpPost]
        [Route("Save")]
        public void Save(ИнформацияОбИсполненииEis model)
        {
            // The posted model is handed to the repository unchanged.
            информацияОбИсполненииEisRepository.Save(model);
        }

    }
}
