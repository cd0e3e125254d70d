/*
 * Admin HTTP endpoints for person records under api/personage/admin/personages: create, full
 * update, separate toggles for the hot and top flags, a paged list and a lookup by id. Each action
 * forwards its arguments to the injected admin service and returns its result as is, so validation
 * and persistence sit behind that interface. The class-level policy applies to every action here,
 * and the write actions add a second, narrower policy on top.
 */
using QuaviNia.XTime.Personage.Person.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Person
{
    /// <summary>
    /// 人物 管理控制器
    /// </summary>
    [Area("personage")]
    [RemoteService(Name = "Personage")]
    [Route("api/personage/admin/personages")]
    [Authorize("Personage.Admin.Personages")]
    public class PersonagesAdminController : PersonageController
    {
        /// <summary>
        /// Admin service supplied by the container through the constructor; each action below
        /// delegates to it.
        /// </summary>
        private IPersonagesAdminAppService _personagesAdminAppService;

        public PersonagesAdminController(
            IPersonagesAdminAppService personagesAdminAppService
        )
        {
            _personagesAdminAppService = personagesAdminAppService;
        }

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Authorize("Personage.Admin.Personages.Create")]
        public async Task<PersonagesCreateResponseDto> CreateAsync(PersonagesCreateDto input)
        {
            // Both the class policy and Personage.Admin.Personages.Create must pass, because
            // stacked Authorize attributes are all enforced.
            return await _personagesAdminAppService.CreateAsync(input).ConfigureAwait(false);
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{id}")]
        [Authorize("Personage.Admin.Personages.Update")]
        public async Task<PersonagesUpdateResponseDto> UpdateAsync([FromRoute] Guid id, PersonagesUpdateDto input)
        {
            // Routed as PUT .../{id}; id comes from the path and the remaining fields come from
            // input, and the service receives both together.
            return await _personagesAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
        }

        /// <summary>
        /// 更新热门标识
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("is-hot/{id}")]
        [Authorize("Personage.Admin.Personages.Update")]
        public async Task UpdateIsHotAsync([FromRoute] Guid id, PersonagesUpdateIsHotDto input)
        {
            // PUT .../is-hot/{id} has two segments, so it does not collide with the plain {id}
            // update route; it reuses the Update policy rather than a separate one.
            await _personagesAdminAppService.UpdateIsHotAsync(id, input).ConfigureAwait(false);
        }

        /// <summary>
        /// 更新置顶标识
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("is-top/{id}")]
        [Authorize("Personage.Admin.Personages.Update")]
        public async Task UpdateIsTopAsync([FromRoute] Guid id, PersonagesUpdateIsTopDto input)
        {
            await _personagesAdminAppService.UpdateIsTopAsync(id, input).ConfigureAwait(false);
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
            // The literal page segment takes routing precedence over the {id} template, so GET
            // .../page reaches here rather than GetAsync. Reads are guarded only by the class
            // policy.
            return await _personagesAdminAppService.GetPageAsync(input).ConfigureAwait(false);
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
            // id has no binding attribute but matches the {id} route value by name.
            return await _personagesAdminAppService.GetAsync(id).ConfigureAwait(false);
        }
    }
}
