/*
 * Admin HTTP endpoints for specialities under api/personage/admin/specialities: create, lookup by
 * id, update and a paged list. Each action hands its arguments to the injected admin service and
 * returns its result untouched. The class policy Personage.Admin.Specialities guards all of these
 * actions, and create and update also require their own narrower policy.
 */
using QuaviNia.XTime.Personage.Person.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Person
{
    /// <summary>
    /// 专业 管理控制器
    /// </summary>
    [Area("personage")]
    [RemoteService(Name = "Personage")]
    [Authorize("Personage.Admin.Specialities")]
    [Route("api/personage/admin/specialities")]
    public class SpecialitiesAdminController : PersonageController
    {
        /// <summary>
        /// Injected through the constructor and marked readonly, so it cannot be replaced after
        /// construction.
        /// </summary>
        private readonly ISpecialitiesAdminAppService _specialitiesAdminAppService;

        public SpecialitiesAdminController(
            ISpecialitiesAdminAppService specialitiesAdminAppService
        )
        {
            _specialitiesAdminAppService = specialitiesAdminAppService;
        }

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Authorize("Personage.Admin.Specialities.Create")]
        public async Task<SpecialitiesCreateResponseDto> CreateAsync(SpecialitiesCreateDto input)
        {
            // POST to the base route; both the class policy and the Create policy must succeed
            // before the service runs.
            return await _specialitiesAdminAppService.CreateAsync(input).ConfigureAwait(false);
        }

        /// <summary>
        /// 根据 id 获取详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{id}")]
        public virtual async Task<SpecialitiesDto> GetAsync(Guid id)
        {
            // Reads need only the class-level policy, and id binds from the {id} segment by name.
            return await _specialitiesAdminAppService.GetAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{id}")]
        [Authorize("Personage.Admin.Specialities.Update")]
        public virtual async Task<SpecialitiesUpdateResponseDto> UpdateAsync([FromRoute] Guid id, SpecialitiesUpdateDto input)
        {
            // Shares the {id} template with GetAsync and is told apart by HTTP verb; id comes from
            // the path and input from the request.
            return await _specialitiesAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SpecialitiesPageResponseDto>> GetPageAsync(SpecialitiesPageRequestDto input)
        {
            // The literal page segment outranks the {id} template, so GET .../page is routed here.
            return await _specialitiesAdminAppService.GetPageAsync(input).ConfigureAwait(false);
        }
    }
}
