/*
 * Exposes a read-only paged query over person articles at api/personage/public/personage-articles.
 * It passes each request straight to the injected public article service and returns that
 * service's result unchanged. The class carries no Authorize attribute of its own.
 */
using QuaviNia.XTime.Personage.Article.Public.Dtos;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Article
{
    /// <summary>
    /// 人物文章 公开的控制器
    /// </summary>
    [Area("personage")]
    [RemoteService(Name = "Personage")]
    [Route("api/personage/public/personage-articles")]
    public class PersonageArticlesPublicController : PersonageController
    {
        private IPersonageArticlesPublicAppService _personageArticlesPublicAppService;

        public PersonageArticlesPublicController(
            IPersonageArticlesPublicAppService personageArticlesPublicAppService
        )
        {
            _personageArticlesPublicAppService = personageArticlesPublicAppService;
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<PersonageArticlesPageResponseDto>> GetPageAsync(PersonageArticlesPageRequestDto input)
        {
            // Class and method routes combine, so this answers GET
            // api/personage/public/personage-articles/page. ConfigureAwait(false) lets the
            // continuation run without the captured context.
            return await _personageArticlesPublicAppService.GetPageAsync(input).ConfigureAwait(false);
        }
    }
}
