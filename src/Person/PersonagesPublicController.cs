/*
 * Public read endpoints for person records under api/personage/public/personages: a paged list and
 * a lookup by id. Each is forwarded unchanged to the injected public service, and the class
 * declares no Authorize attribute of its own, unlike its admin counterpart.
 */
using QuaviNia.XTime.Personage.Person.Public.Dtos;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Person
{
    /// <summary>
    /// 人物 公开的控制器
    /// </summary>
    [Area("personage")]
    [RemoteService(Name = "Personage")]
    [Route("api/personage/public/personages")]
    public class PersonagesPublicController : PersonageController
    {
        private IPersonagesPublicAppService _personagesPublicAppService;

        public PersonagesPublicController(
            IPersonagesPublicAppService personagesPublicAppService
        )
        {
            _personagesPublicAppService = personagesPublicAppService;
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<PersonagesPageResponseDto>> GetPageAsync(PersonagesPageRequestDto input)
        {
            // GET .../page is matched by the literal segment before the {id} template can treat
            // the word page as an id.
            return await _personagesPublicAppService.GetPageAsync(input).ConfigureAwait(false);
        }

        /// <summary>
        /// 根据 id 获取详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{id}")]
        public virtual async Task<PersonagesDto> GetAsync(Guid id)
        {
            // id binds from the {id} route segment by name, and the service's result is returned
            // as is.
            return await _personagesPublicAppService.GetAsync(id).ConfigureAwait(false);
        }
    }
}
