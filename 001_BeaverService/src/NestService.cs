/*
 * Wraps a remote HTTP API for the client. Each public method builds one RestSharp request (route,
 * verb, query parameters or JSON body) and passes it to one of the two ApiExecute overloads. Those
 * overloads create a fresh client from the base URL and token held in CacheHelper.Instance, run
 * the request synchronously and turn the outcome into an ApiResult. The generic overload
 * deserializes the body into T, while the non-generic one keeps the raw text and also accepts 204.
 * Both share the same error mapping: a 401 raises ReLogin, other failures get text from
 * GetErrorMessage, and exceptions become failed results. UploadFile, GetSvgFile and DownFile skip
 * ApiExecute and call their given URLs directly, without the token.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using Beaver.Core.Model;
using Beaver.Model.Nest;
using Beaver.Service.Helper;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;

namespace Beaver.Service
{
    /// <summary>
    /// Its only state is the ReLogin callback. Every call reads the base URL and token from
    /// CacheHelper.Instance at that moment, so a token put in the cache between calls is used by
    /// the next request without rebuilding this object.
    /// </summary>
    public class NestService : INestService
    {
        /// <summary>
        /// Callback raised with a fixed user-facing message whenever either ApiExecute overload
        /// gets HTTP 401. It may stay null, because both overloads invoke it through ?. only. It
        /// fires once per rejected request, so three failing calls in a row raise it three times,
        /// each on the calling thread before the failed result is returned.
        /// </summary>
        public Action<string> ReLogin { get; set; }

        public NestService()
        {
        }
        /// <summary>
        /// Runs request and maps the response to ApiResult&lt;T&gt;. A 200 gives success with the
        /// body deserialized into T. A 401 raises ReLogin and returns the raw body as a failure. A
        /// transport failure returns the captured exception text. Any other status returns failure
        /// carrying the deserialized Data plus text from GetErrorMessage. Only 200 counts as
        /// success here: a 204 with an empty body ends in the last branch and reports
        /// GetErrorMessage's fixed no-connection text.
        /// </summary>
        public ApiResult<T> ApiExecute<T>(IRestRequest request) where T : class, new()
        {
            // Any exception thrown while building the client, executing or reading the response is
            // caught below and returned as a failed result with the exception's message, so this
            // method itself does not throw.
            try
            {
                // A new client per call means the base URL and token are always read fresh.
                // Timeout is in milliseconds, so 50000 gives each request 50 seconds.
                RestClient restClient = new RestClient(CacheHelper.Instance.ClientApiUrl) { Timeout = 50000 };
                // While no token is cached, requests go out with no Authorization header at all.
                if (!string.IsNullOrEmpty(CacheHelper.Instance.Token))
                {
                    // JwtAuthenticator sends the token as an Authorization: Bearer header on this
                    // request.
                    restClient.Authenticator = new JwtAuthenticator(CacheHelper.Instance.Token);
                }
                // RestSharp does not throw for HTTP error statuses or network failures. It reports
                // them through StatusCode and ResponseStatus, which the branches below inspect in
                // order.
                var result = restClient.Execute<T>(request);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return new ApiResult<T>(true, result.Data);
                }
                else if (result.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // The raw response body, not a translated message, is what the caller receives
                    // as the failure text.
                    ReLogin?.Invoke("系统更新,请注销后重新登录");
                    return new ApiResult<T>(false, result.Content);
                }
                else if (result.ResponseStatus == ResponseStatus.Error)
                {
                    // Reached when no HTTP response arrived, for example a refused connection or a
                    // timeout. StatusCode is then 0, so neither earlier branch matched, and the
                    // text comes from the exception RestSharp captured.
                    return new ApiResult<T>(false, result.ErrorException.Message);
                }
                else
                {
                    //请求成功，HTTP状态码非200
                    var apiResultModel = new ApiResult<T>(false, result.Data)
                    {
                        Message = GetErrorMessage(result.Content)
                    };
                    // The match is case-sensitive. Any server text containing this phrase is
                    // replaced by a fixed message telling the user to contact an administrator. If
                    // GetErrorMessage returned null, Contains throws, and the catch below returns
                    // that exception's message instead.
                    if (apiResultModel.Message.Contains("Authorization failed"))
                    {
                        apiResultModel.Message = "权限受限,请联系管理员";
                    }
                    return apiResultModel;
                }
            }
            catch (Exception ex)
            {
                return new ApiResult<T>(false, ex.Message);
            }
        }
        /// <summary>
        /// Non-generic twin of ApiExecute&lt;T&gt; for endpoints whose reply is not needed as an
        /// object. It accepts 200 and 204 as success and returns the body as text. It has no
        /// ResponseStatus.Error branch, so a network failure, whose Content is empty, falls to the
        /// last branch and yields GetErrorMessage's fixed no-connection text rather than the
        /// exception's message.
        /// </summary>
        public ApiResult ApiExecute(IRestRequest request)
        {
            try
            {
                // Same per-call client, 50-second timeout and optional bearer token as the generic
                // overload.
                RestClient restClient = new RestClient(CacheHelper.Instance.ClientApiUrl) { Timeout = 50000 };
                if (!string.IsNullOrEmpty(CacheHelper.Instance.Token))
                {
                    restClient.Authenticator = new JwtAuthenticator(CacheHelper.Instance.Token);
                }
                var result = restClient.Execute(request);
                // A 204 counts as success, so endpoints that answer with no body still succeed;
                // the returned content is then an empty string.
                if (result.StatusCode == System.Net.HttpStatusCode.OK || result.StatusCode == System.Net.HttpStatusCode.NoContent)
                {
                    return new ApiResult(true, result.Content);
                }
                else if (result.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    ReLogin?.Invoke("系统更新,请注销后重新登录");
                    return new ApiResult(false, result.Content);
                }
                else
                {
                    //请求成功，HTTP状态码非200
                    var apiResultModel = new ApiResult(false)
                    {
                        Message = GetErrorMessage(result.Content)
                    };
                    if (apiResultModel.Message.Contains("Authorization failed"))
                    {
                        apiResultModel.Message = "权限受限,请联系管理员";
                    }
                    return apiResultModel;
                }

            }
            catch (Exception ex)
            {
                return new ApiResult(false, ex.Message);
            }
        }
        /// <summary>
        /// Turns an error response body into display text. An empty or null body yields a fixed
        /// no-connection message. Otherwise the body is parsed as ApiError JSON and its
        /// Error.Message is returned, so {"error":{"message":"Not found"}} gives "Not found".
        /// Non-JSON text, a body of null, or JSON without an error object makes the parse or the
        /// Error access throw, and that exception's message is returned. The result is never an
        /// exception, but it is null when Error.Message is null.
        /// </summary>
        private string GetErrorMessage(string message)
        {
            try
            {
                if (String.IsNullOrEmpty(message))
                {
                    return "无法连接服务器";
                }
                else
                {
                    var apiError = JsonConvert.DeserializeObject<ApiError>(message);

                    return apiError.Error.Message;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<LoginResult> Login(UserLogin input)
        {
            // Credentials go as a JSON body. If a token is already cached, ApiExecute still
            // attaches it to this request.
            var request = new RestRequest("api/user/account/token", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<LoginResult>(request);
        }

        /// <summary>
        /// 获取上传策略
        /// </summary>
        /// <returns></returns>
        public ApiResult<UploadPolicy> GetUploadPolicy(string contentType)
        {
            // This is a GET, so contentType travels in the query string. The UploadPolicy returned
            // here supplies the storage address and the signed form fields that UploadFile sends.
            var request = new RestRequest("api/user/account/policy", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddParameter("contentType", contentType);
            return this.ApiExecute<UploadPolicy>(request);
        }
        /// <summary>
        /// 获取可选择的租户
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult<List<TenantInfo>> GetTenants(Guid id)
        {
            // The Guid is written into the route in its default hyphenated form, as in every other
            // route here that embeds an id.
            var request = new RestRequest($"api/user/account/{id}/tenants", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<TenantInfo>>(request);
        }
        /// <summary>
        /// 切换租户
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<SwitchResult> SwitchTenant(TenantSwitch input)
        {
            // The SwitchResult is handed back unchanged. Nothing from it is stored here, so later
            // requests keep using whatever token the cache holds until the cache is updated.
            var request = new RestRequest("api/user/account/switch", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<SwitchResult>(request);
        }
        /// <summary>
        /// 发送短信验证码
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult SendSms(SmsSend input)
        {
            // Uses the non-generic overload, so success means 200 or 204 and any reply body stays
            // as raw text.
            var request = new RestRequest("api/user/account/sms", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return ApiExecute(request);
        }
        /// <summary>
        /// 租户注册
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<TenantInfo> RegisterTenant(TenantRegister input)
        {
            // Same JSON POST pattern as Login against the tenant route; success deserializes the
            // created tenant into TenantInfo.
            var request = new RestRequest("api/tenant/account/register", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<TenantInfo>(request);
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult ChangePassword(ChangePassword input)
        {
            var request = new RestRequest("api/user/account/change-password", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return ApiExecute(request);
        }
        /// <summary>
        /// 忘记密码
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult ForgetPwd(ForgetPassword input)
        {
            var request = new RestRequest("api/user/account/forget-password", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return ApiExecute(request);
        }
        /// <summary>
        /// 获取套餐信息
        /// </summary>
        /// <param name="editionType"></param>
        /// <returns></returns>
        public ApiResult<EditionInfo> GetEdition(EditionType editionType)
        {
            var request = new RestRequest("api/red/editions/by-edition-type", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // AddParameter stores the enum as an object, and RestSharp turns it into text, so the
            // query carries the member's name rather than its number. GetProducts casts its enum
            // to int instead.
            request.AddParameter("EditionType", editionType);

            return this.ApiExecute<EditionInfo>(request);
        }

        /// <summary>
        /// 创建新租户
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<TenantInfo> CreateTenant(TenantCreate input)
        {
            // Uses the same JSON POST pattern and result type as RegisterTenant, but a different
            // route.
            var request = new RestRequest("api/tenant/account/create", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<TenantInfo>(request);
        }
        /// <summary>
        /// 创建操作日志
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult BatchCreateOperateLog(List<OperateLog> input)
        {
            // The only request in this class that sets its own JsonSerializer. The list body is
            // written by the serializer assigned here instead of the client default.
            var request = new RestRequest("api/tenant/account/batch/operate-log", Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = NewtonsoftJsonSerializer.Default
            };
            request.AddJsonBody(input);
            return ApiExecute(request);
        }
        /// <summary>
        /// 获取充值价格配置
        /// </summary>
        /// <param name="providerKey"></param>
        /// <returns></returns>
        public ApiResult<List<PriceGroup>> GetPrices(string providerKey)
        {
            var request = new RestRequest("api/red/prices/group", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // ProviderName is always sent as the fixed value "F"; only ProviderKey follows the
            // argument.
            request.AddParameter("ProviderName", "F");
            request.AddParameter("ProviderKey", providerKey);
            return this.ApiExecute<List<PriceGroup>>(request);
        }
        /// <summary>
        /// 获取互联网端配置的价格
        /// </summary>
        /// <returns></returns>
        public ApiResult<List<PriceItem>> GetNestPrices()
        {
            // This GET sends no parameters, so the reply depends only on the route and the cached
            // token.
            var request = new RestRequest("api/tenant/account/nest/prices", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<PriceItem>>(request);
        }
        /// <summary>
        /// 创建充值订单
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<UserOrder> CreateRechargeOrder(UserOrderCreate input)
        {
            // Creates the order only. Payment is a separate PUT through Pay, and status can be
            // read back with GetRechargeOrder.
            var request = new RestRequest("api/user/order", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };

            request.AddJsonBody(input);
            return this.ApiExecute<UserOrder>(request);
        }
        /// <summary>
        /// 订单支付
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult Pay(Guid id)
        {
            // A PUT with no body: the order id in the route is the only input, and the non-generic
            // overload treats 200 or 204 as paid.
            var request = new RestRequest($"api/user/order/{id}/pay", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };

            return ApiExecute(request);
        }
        /// <summary>
        /// 获取绑定码
        /// </summary>
        /// <returns></returns>
        public ApiResult<UserBindCode> GetBindCode()
        {
            // The interpolated string has no placeholders, so this route is constant; GetBindUrl
            // below follows the same pattern.
            var request = new RestRequest($"api/user/account/bind-code", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<UserBindCode>(request);
        }
        /// <summary>
        /// 获取绑定url
        /// </summary>
        /// <returns></returns>
        public ApiResult<UserBindUrl> GetBindUrl()
        {
            var request = new RestRequest($"api/user/account/bind-url", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<UserBindUrl>(request);
        }
        /// <summary>
        /// 获取个人信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult<UserProfile> GetUserProfile(Guid id)
        {
            // The profile is fetched by the id in the route, not by the cached token alone.
            var request = new RestRequest($"api/user/account/{id}/profile", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<UserProfile>(request);
        }
        /// <summary>
        /// 订阅
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult Subscribe(AddSubscribe input)
        {
            // The subscription is posted as JSON, and the reply body is not deserialized.
            var request = new RestRequest($"api/user/subscribe", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return ApiExecute(request);
        }
        /// <summary>
        /// 通知选项
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public ApiResult<List<SubscribeOption>> GetAllSubscribe(Guid userId)
        {
            // Reads the options for the given user id; Subscribe above is the matching write.
            var request = new RestRequest($"api/user/subscribe/{userId}", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<SubscribeOption>>(request);
        }
        /// <summary>
        /// 获取材质选项
        /// </summary>
        /// <returns></returns>
        public ApiResult<List<MaterialTextureViewDto>> GetMaterialTextureOptions()
        {
            // This and GetAllMaterialTextures differ only in the route suffix and return the same
            // DTO list.
            var request = new RestRequest($"api/basic/material-texture/option", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<MaterialTextureViewDto>>(request);
        }
        /// <summary>
        /// 获取所有材质选项
        /// </summary>
        /// <returns></returns>
        public ApiResult<List<MaterialTextureViewDto>> GetAllMaterialTextures()
        {
            var request = new RestRequest($"api/basic/material-texture/all", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<MaterialTextureViewDto>>(request);
        }

        /// <summary>
        /// Same GET pattern as the material-texture lists, deserialized into BendCoefficientDto
        /// items.
        /// </summary>
        public ApiResult<List<BendCoefficientDto>> GetAllBendCoefficients()
        {
            var request = new RestRequest($"api/basic/material-texture/bend-coefficient/all", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<BendCoefficientDto>>(request);
        }
        /// <summary>
        /// 获取材质板材库配置
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult<List<PlateMaterialSizeViewDto>> GetPlateMaterialSizes(Guid id)
        {
            // The material-texture id is part of the route, and the plate sizes come back as a
            // list.
            var request = new RestRequest($"api/basic/material-texture/{id}/plate-material-size", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<PlateMaterialSizeViewDto>>(request);
        }
        /// <summary>
        /// 获取可用的活动材料
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<List<NestOrderMaterialDto>> GetActivityMaterials(GetAvailableMaterialInput input)
        {
            var request = new RestRequest($"api/basic/material-texture/available", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // Each id and each thickness becomes its own parameter with a repeated name. On this
            // GET the query reads
            // materialTextureIds=a&materialTextureIds=b&thicknesses=1.5&thicknesses=2. An empty
            // list adds nothing. A null list throws here, outside ApiExecute's catch, so the
            // exception reaches the caller.
            foreach (var materialID in input.MaterialTextureIds)
            {
                request.AddParameter("materialTextureIds", materialID);
            }
            foreach (var thickness in input.Thicknesses)
            {
                request.AddParameter("thicknesses", thickness);
            }
            return this.ApiExecute<List<NestOrderMaterialDto>>(request);
        }
        /// <summary>
        /// 获取可用的非活动材料
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<List<NestOrderMaterialDto>> GetFixedMaterials(GetAvailableMaterialInput input)
        {
            // Builds the query exactly as GetActivityMaterials does, but sends it to the warehouse
            // stock route.
            var request = new RestRequest($"api/warehouse/material/stock/available", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            foreach (var materialID in input.MaterialTextureIds)
            {
                request.AddParameter("materialTextureIds", materialID);
            }
            foreach (var thickness in input.Thicknesses)
            {
                request.AddParameter("thicknesses", thickness);
            }
            return this.ApiExecute<List<NestOrderMaterialDto>>(request);
        }
        /// <summary>
        /// 获取方案分页数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<PagedResult<ProjectViewDto>> GetProjectPage(GetProjectInput input)
        {
            var request = new RestRequest($"api/cad/project", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // Paging is offset-based: SkipCount 20 with MaxResultCount 10 asks for the third page
            // of ten. The values become query parameters on this GET.
            request.AddParameter("ProjectStatus", input.ProjectStatus);
            request.AddParameter("SkipCount", input.SkipCount);
            request.AddParameter("MaxResultCount", input.MaxResultCount);
            request.AddParameter("Filter", input.Filter);
            request.AddParameter("Sorting", input.Sorting);

            return this.ApiExecute<PagedResult<ProjectViewDto>>(request);
        }
        /// <summary>
        /// 获取方案列表
        /// </summary>
        /// <returns></returns>
        public ApiResult<List<ProjectOption>> GetProjects()
        {
            // Same resource as GetProjectPage but the list route, with no paging or filter
            // parameters.
            var request = new RestRequest($"api/cad/project/list", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<ProjectOption>>(request);
        }
        /// <summary>
        /// 获取某个方案
        /// </summary>
        /// <returns></returns>
        public ApiResult<ProjectViewDto> GetProject(Guid id)
        {
            // Same route as DeleteProject and UpdateProject; only the verb differs.
            var request = new RestRequest($"api/cad/project/{id}", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<ProjectViewDto>(request);
        }
        /// <summary>
        /// 删除某个方案
        /// </summary>
        /// <returns></returns>
        public ApiResult DeleteProject(Guid id)
        {
            // A DELETE through the non-generic overload, so a 204 reply counts as success.
            var request = new RestRequest($"api/cad/project/{id}", Method.DELETE)
            {
                RequestFormat = DataFormat.Json,
            };

            return this.ApiExecute(request);
        }
        /// <summary>
        /// 撤销上传
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult RepealProject(Guid id)
        {
            // A PUT with no body: the id in the route is the only input.
            var request = new RestRequest($"api/cad/project/{id}/repeal", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };

            return ApiExecute(request);
        }

        /// <summary>
        /// 方案更新
        /// </summary>
        /// <returns></returns>
        public ApiResult UpdateUploadProject(Guid id, ProjectUpdateUploadDto input)
        {
            // The id goes in the route and the update data in the JSON body.
            var request = new RestRequest($"api/cad/project/{id}/upload", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute(request);
        }
        /// <summary>
        /// 创建方案
        /// </summary>
        /// <returns></returns>
        public ApiResult<ProjectOption> CreateProject(ProjectCreateDto input)
        {
            // A POST to the same base route that GetProjectPage reads with GET.
            var request = new RestRequest($"api/cad/project", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<ProjectOption>(request);
        }
        /// <summary>
        /// 更新方案
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<ProjectOption> UpdateProject(Guid id, ProjectViewDto input)
        {
            // A full ProjectViewDto is sent as the body, and only a ProjectOption comes back.
            var request = new RestRequest($"api/cad/project/{id}", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<ProjectOption>(request);
        }
        /// <summary>
        /// 创建副本方案
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<ProjectOption> CreateCopyProject(ProjectCopyCreateDto input)
        {
            // Only the copy input is sent; the source project is identified inside that body, not
            // in the route.
            var request = new RestRequest($"api/cad/project/copy", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<ProjectOption>(request);
        }
        /// <summary>
        /// 创建订单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult CreateProjectBook(Guid id)
        {
            // A POST with no body; the project id in the route says which project to book.
            var request = new RestRequest($"api/cad/project/{id}/book", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };

            return ApiExecute(request);
        }
        /// <summary>
        /// 获取排料订单
        /// </summary>
        /// <returns></returns>
        public ApiResult<List<NestOrderViewDto>> GetOrdersByProjectId(Guid projectId)
        {
            // A GET scoped by the project id in the route, with no paging.
            var request = new RestRequest($"api/cad/nest/order/{projectId}/list", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<NestOrderViewDto>>(request);
        }
        /// <summary>
        /// 获取方案文件列表
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public ApiResult<List<ProjectFileDto>> GetProjectFilesByProjectId(Guid projectId, GetProjectFileInput input)
        {
            var request = new RestRequest($"api/cad/project/{projectId}/files", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // FileType and Filter go as query parameters on this GET, next to the project id in
            // the route.
            request.AddParameter("FileType", input.FileType);
            request.AddParameter("Filter", input.Filter);
            return this.ApiExecute<List<ProjectFileDto>>(request);
        }
        /// <summary>
        /// 创建方案附件
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<ProjectFileDto> CreateProjectFile(Guid projectId, ProjectCreateFileDto input)
        {
            // The project id goes in the route and the file data in the JSON body; the created
            // file comes back as ProjectFileDto.
            var request = new RestRequest($"api/cad/project/{projectId}/file", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<ProjectFileDto>(request);
        }
        /// <summary>
        /// 删除方案附件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult DeleteProjectFile(Guid id)
        {
            // The file is addressed by its own id, with no project id in the route.
            var request = new RestRequest($"api/cad/project/file/{id}", Method.DELETE)
            {
                RequestFormat = DataFormat.Json,
            };

            return ApiExecute(request);
        }

        /// <summary>
        /// 上传下级 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult DownProjectFile(Guid id)
        {
            // A PUT with no body to the file's down route; only the file id is sent.
            var request = new RestRequest($"api/cad/project/file/{id}/down", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };
            return ApiExecute(request);
        }
        /// <summary>
        /// 删除排料单 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult DeleteNestOrder(Guid id)
        {
            // Removes the nest order by id; a 204 reply counts as success.
            var request = new RestRequest($"api/cad/nest/order/{id}", Method.DELETE)
            {
                RequestFormat = DataFormat.Json,
            };

            return ApiExecute(request);
        }
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="key"></param>
        /// <param name="localPath"></param>
        /// <param name="uploadPolicy"></param>
        /// <returns></returns>
        public ApiResult<string> UploadFile(string key, string localPath, UploadPolicy uploadPolicy)
        {
            // Holds the failure result; success returns directly from inside the try.
            ApiResult<string> resultModel = new ApiResult<string>();
            try
            {
                // A separate client aimed at the storage address from the policy, so neither the
                // API base URL nor the bearer token is used. A Timeout of -1 reaches the
                // underlying web request as an infinite timeout, so the 50-second limit used
                // elsewhere does not apply.
                RestClient restClient = new RestClient(uploadPolicy.RequestUri) { Timeout = -1 };

                RestRequest restRequest = new RestRequest(Method.POST);

                // Because a file is attached, these parameters go out as multipart form fields.
                // key names the stored object, and policy and signature are the signed values from
                // the UploadPolicy.
                restRequest.AddParameter("key", key);
                restRequest.AddParameter("bucket", uploadPolicy.BucketName);
                restRequest.AddParameter("AccessKeyId", uploadPolicy.AccessKeyId);
                restRequest.AddParameter("policy", uploadPolicy.Policy);
                restRequest.AddParameter("signature", uploadPolicy.Signature);
                // A missing or unreadable local file throws, and the catch below turns that into a
                // failed result with the exception text.
                restRequest.AddFile("file", localPath);
                restRequest.AddParameter("Content-Type", "application/octet-stream");
                var restResult = restClient.Execute(restRequest);
                // Only 204 counts as success. A 200 or any other status falls through to the fixed
                // network message.
                if (restResult.StatusCode == System.Net.HttpStatusCode.NoContent)
                {
                    // The message and the data both carry the object's address, built by joining
                    // RequestUri and key with a slash. A RequestUri of R and a key of p/1.dxf give
                    // R/p/1.dxf.
                    return new ApiResult<string>(true, uploadPolicy.RequestUri + "/" + key, uploadPolicy.RequestUri + "/" + key);
                }
                // Every status other than 204 ends here with the same fixed advice to improve the
                // network, so the actual status code and body are not passed on.
                resultModel = new ApiResult<string>(false, "您的电脑网络不稳定，请改善网络再做上传操作!");
            }
            catch (Exception ex)
            {
                resultModel = new ApiResult<string>(false, ex.Message);
            }
            return resultModel;
        }
        /// <summary>
        /// 根据文件路径获取文件流
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public ApiResult<string> GetSvgFile(string filePath)
        {
            try
            {

                // filePath is a full URL used as the client's base URL. The request has no
                // resource, so the GET targets that URL exactly. No timeout is set and no token is
                // attached.
                RestClient restClient = new RestClient(filePath) { Timeout = -1 };
                // The request has no resource and no parameters, so it fetches filePath as given.
                RestRequest restRequest = new RestRequest(Method.GET);
                var restResult = restClient.Execute(restRequest);
                // Both 200 and 204 count as found. After a 204 the content is empty, so success
                // comes with an empty string.
                if (restResult.StatusCode == System.Net.HttpStatusCode.NoContent || restResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // The body text is returned as both the message and the data.
                    return new ApiResult<string>(true, restResult.Content, restResult.Content);
                }

                // Any other status, such as 404 or 500, is reported as the same fixed
                // file-not-found message.
                return new ApiResult<string>(false, "文件不存在");
            }
            catch (Exception ex)
            {
                return new ApiResult<string>(false, ex.Message);
            }

        }
        /// <summary>
        /// 创建文件
        /// </summary>
        /// <returns></returns>
        public ApiResult<BasicFileInfo> CreateFile(FileCreate input)
        {
            // Posts the file record as JSON and returns the created BasicFileInfo. The file bytes
            // themselves are sent by UploadFile, not here.
            var request = new RestRequest($"api/basic/file", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<BasicFileInfo>(request);
        }
        /// <summary>
        /// 批量创建文件
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult BatchCreateFile(FileBatchCreate input)
        {
            // The batch counterpart of CreateFile; it uses the non-generic overload, so no created
            // records come back.
            var request = new RestRequest($"api/basic/file/batch", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute(request);
        }
        /// <summary>
        /// 获取文件存储空间信息
        /// </summary>
        /// <returns></returns>
        public ApiResult<FileCapacity> GetFileCapacity()
        {
            // A parameterless GET for the storage space figures of the current token's context.
            var request = new RestRequest($"api/basic/file/capacity", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<FileCapacity>(request);
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <param name="localPath"></param>
        public bool DownFile(string fileUrl, string localPath)
        {
            try
            {
                // No Timeout is set on this client, unlike the other clients in this class, and no
                // token is attached.
                RestClient restClient = new RestClient(fileUrl);
                // File.Create creates or truncates localPath before the request runs, so a failed
                // download leaves an empty file there instead of any earlier contents.
                using (FileStream writer = File.Create(localPath))
                {
                    // AdvancedResponseWriter streams the body straight into the file without
                    // buffering it in memory, and only for a 200: an error page is not written. The
                    // response stream is disposed inside the callback, and the FileStream is
                    // disposed by the using block around it.
                    RestRequest restRequest = new RestRequest { AdvancedResponseWriter = (responseStream, response) => { using (responseStream) if (response.StatusCode == HttpStatusCode.OK) responseStream.CopyTo(writer); } };
                    // Execute does not throw on a transport failure; that, and any status but 200,
                    // returns false.
                    return restClient.Execute(restRequest).StatusCode == HttpStatusCode.OK;
                }
            }
            catch
            {
                // Errors from File.Create, such as a missing directory or denied access, also land
                // here as false, so callers cannot tell a local failure from a failed download.
                return false;
            }
        }
        /// <summary>
        /// 仓库材料导入
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult ImportWarehouseStock(FileUploadInputDto input)
        {
            // The import input is sent as a JSON body, and only success or failure comes back.
            var request = new RestRequest($"api/warehouse/material/stock/import/create", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute(request);
        }
        /// <summary>
        /// 根据Id获取排料零件详情
        /// </summary>
        /// <returns></returns>
        public ApiResult<ProductDetailViewDto> GetProductById(Guid id)
        {
            // Returns the detailed view type, unlike the list methods, which return
            // ProductViewDto.
            var request = new RestRequest($"api/cad/product/{id}", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<ProductDetailViewDto>(request);
        }
        /// <summary>
        /// 创建零件
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<ProductViewDto> CreateProduct(ProductCreateDto input)
        {
            // Creates a single product; the two BatchCreateProduct overloads handle many at once.
            var request = new RestRequest($"api/cad/product", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<ProductViewDto>(request);
        }
        /// <summary>
        /// 批量更新零件工艺类型
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult UpdateBatchProcessType(ProductProcessTypeUpdateDto input)
        {
            // A PUT with a JSON body that updates the process type of several products in one
            // call.
            var request = new RestRequest($"api/cad/product/batch/process-type", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return ApiExecute(request);
        }
        /// <summary>
        /// 批量创建零件
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult BatchCreateProduct(ProductBatchCreateDto input)
        {
            // This overload returns no data. The one below, taking ProductCodeCreateDto, posts to
            // the batch/code route and returns the created products.
            var request = new RestRequest($"api/cad/product/batch", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return ApiExecute(request);
        }
        /// <summary>
        /// 批量创建零件
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<List<ProductViewDto>> BatchCreateProduct(ProductCodeCreateDto input)
        {
            // Same method name as the overload above but a different input type, route and result,
            // so the compiler picks the overload from the argument type.
            var request = new RestRequest($"api/cad/product/batch/code", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);
            return this.ApiExecute<List<ProductViewDto>>(request);
        }
        /// <summary>
        /// 删除排料零件
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult DeleteProducts(ProductDeleteDto input)
        {
            var request = new RestRequest($"api/cad/product/batch", Method.DELETE)
            {
                RequestFormat = DataFormat.Json,
            };
            // On a DELETE these parameters go into the query string: ProjectId once, then one Ids
            // entry per element, as in ProjectId=p&Ids=a&Ids=b. A null Ids list throws before
            // ApiExecute is reached.
            request.AddParameter("ProjectId", input.ProjectId);
            foreach (var id in input.Ids)
            {
                request.AddParameter("Ids", id);
            }
            return ApiExecute(request);
        }
        /// <summary>
        /// 获取方案的排料零件
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<List<ProductViewDto>> GetProducts(GetNestProductInput input)
        {
            var request = new RestRequest($"api/cad/product/list", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddParameter("ProjectId", input.ProjectId);
            // Optional filters are added only when set, so an unset status or an empty filter is
            // left out of the query entirely. The status is cast to int and sent as a number: a
            // member with value 2 sends ProductStatus=2.
            if (input.ProductStatus.HasValue)
            {
                request.AddParameter("ProductStatus", (int)input.ProductStatus.Value);
            }
            if (!string.IsNullOrEmpty(input.Filter))
            {
                request.AddParameter("Filter", input.Filter);
            }
            return this.ApiExecute<List<ProductViewDto>>(request);
        }
        /// <summary>
        /// 同步方案零件
        /// </summary>
        /// <returns></returns>
        public ApiResult<List<ProductViewDto>> SyncProducts(GetNestProductInput input)
        {
            var request = new RestRequest($"api/cad/product/sync", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // Both values are always sent, including the default NestCount when the caller left it
            // unset.
            request.AddParameter("ProjectId", input.ProjectId);
            request.AddParameter("NestCount", input.NestCount);
            return this.ApiExecute<List<ProductViewDto>>(request);
        }
        /// <summary>
        /// 获取排图订单详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult<List<NestOrderDetail>> GetOrderDetails(Guid id)
        {
            // Uses the api/nest/client route family, shared only with CreateResult, rather than
            // the api/cad routes.
            var request = new RestRequest($"api/nest/client/order/{id}/detail", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<NestOrderDetail>>(request);
        }
        public ApiResult BatchUpdateFromExcel(ProductBatchUpdateFromExcelDto input)
        {
            var request = new RestRequest($"api/cad/product/batch/from-excel", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };
            // The spreadsheet-derived updates travel as a JSON body on a PUT.
            request.AddJsonBody(input);
            return ApiExecute(request);
        }
        /// <summary>
        /// 更新零件图纸
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult UpdateDrawing(ProductUpdateDrawingDto input)
        {
            var request = new RestRequest($"api/cad/product/drawing", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };

            // The drawing update is sent as JSON; nothing is deserialized from the reply.
            request.AddJsonBody(input);

            return ApiExecute(request);
        }
        /// <summary>
        /// 获取一份默认的排料参数
        /// </summary>
        /// <returns></returns>
        public ApiResult<NestSettingViewDto> GetNestSetting()
        {
            // Fetches a default settings object that callers can edit and then send to
            // UpdateNestParameter.
            var request = new RestRequest($"api/cad/nest/order/setting", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<NestSettingViewDto>(request);
        }
        /// <summary>
        /// 更新排料编辑中的排料参数
        /// </summary>
        /// <param name="id">排版单ID</param>
        /// <param name="input">排料参数</param>
        /// <returns></returns>
        public ApiResult UpdateNestParameter(Guid id, NestParameterDto input)
        {
            var request = new RestRequest("api/cad/nest/order/parameter", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };
            // AddQueryParameter keeps id in the URL even on a PUT, where a plain AddParameter
            // would be treated as body data rather than query text.
            request.AddQueryParameter("id", id.ToString());
            request.AddJsonBody(input);
            return ApiExecute(request);
        }
        /// <summary>
        /// 创建排料单
        /// </summary>
        /// <returns></returns>
        public ApiResult<NestOrderDto> CreateOrder(NestOrderCreateDto input)
        {
            var request = new RestRequest("api/cad/nest/order", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);

            return this.ApiExecute<NestOrderDto>(request);
        }

        /// <summary>
        /// 计算排料费用
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<NestOrderMoneyDto> GetOrderMoney(NestOrderCreateDto input)
        {
            // Takes the same NestOrderCreateDto as CreateOrder and CreateManualOrder, but posts it
            // to the order-money route and returns only the computed cost.
            var request = new RestRequest("api/cad/nest/order-money", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);

            return this.ApiExecute<NestOrderMoneyDto>(request);
        }
        /// <summary>
        /// 创建人工排料单
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<NestOrderDto> CreateManualOrder(NestOrderCreateDto input)
        {
            // Same input and result type as CreateOrder; only the route differs.
            var request = new RestRequest("api/cad/nest/manual-order", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);

            return this.ApiExecute<NestOrderDto>(request);
        }

        /// <summary>
        /// 下单
        /// </summary>
        /// <returns></returns>
        public ApiResult PurchaseNestOrder(NestOrderPurchaseDto input)
        {
            // Posts to the purchase task route rather than an api/cad route, and uses the
            // non-generic overload.
            var request = new RestRequest("api/purchase/material/task", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);

            return ApiExecute(request);
        }
        public ApiResult<PagedResult<NestOrderViewDto>> GetNestOrderPage(GetNestOrderInput input)
        {
            var request = new RestRequest("api/cad/nest/order", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // The whole input is attached as a JSON body, and its paging and filter fields are
            // also added one by one as query parameters on this GET.
            request.AddJsonBody(input);
            request.AddParameter("SkipCount", input.SkipCount);
            request.AddParameter("MaxResultCount", input.MaxResultCount);
            request.AddParameter("Filter", input.Filter);
            request.AddParameter("OrderState", input.OrderState);
            request.AddParameter("Sorting", input.Sorting);

            return this.ApiExecute<PagedResult<NestOrderViewDto>>(request);
        }
        public ApiResult UpdateNestOrderState(Guid id, NestOrderUpdateDto input)
        {
            // A POST, not a PUT, carrying the new state as JSON for the order id in the route.
            var request = new RestRequest($"api/cad/nest/order/{id}/order-state", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);

            return ApiExecute(request);
        }
        /// <summary>
        /// 排版单排版
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public ApiResult PackNestOrder(Guid orderId)
        {
            // A POST with no body; the order id in the route is the only input.
            var request = new RestRequest($"api/cad/nest/order/{orderId}/nest", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };

            return ApiExecute(request);
        }

        /// <summary>
        /// 二次排版
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public ApiResult SecondaryNest(Guid orderId)
        {
            // A PUT with no body, in contrast to PackNestOrder's POST on the nest route.
            var request = new RestRequest($"api/cad/nest/order/{orderId}/secondary-nest", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };

            return ApiExecute(request);
        }
        /// <summary>
        /// 获取排料订单统计
        /// </summary>
        /// <returns></returns>
        public ApiResult<NestTotalViewDto> GetNestTotal()
        {
            // A parameterless GET returning one summary object.
            var request = new RestRequest($"api/cad/nest/total", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<NestTotalViewDto>(request);
        }
        public ApiResult UpdateOrderUseRate(Guid id, NestOrderUseRateUpdateDto input)
        {
            // Same shape as UpdateNestOrderState: a POST with an id in the route and a JSON body,
            // to the order-userate route.
            var request = new RestRequest($"api/cad/nest/order/{id}/order-userate", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);

            return ApiExecute(request);
        }

        /// <summary>
        /// 根据排版单显示排版采购单
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <returns></returns>
        public ApiResult<List<NestResultViewDto>> GetResultsByOrderId(Guid orderId)
        {
            // Results are looked up by order id in the route; GetResultListByProjectId below looks
            // them up by project.
            var request = new RestRequest($"api/cad/nest/order/{orderId}/result-list", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };

            return this.ApiExecute<List<NestResultViewDto>>(request);
        }

        /// <summary>
        /// 根据方案Id显示排版采购单
        /// </summary>
        /// <param name="projectId">方案ID</param>
        /// <returns></returns>
        public ApiResult<List<NestResultViewDto>> GetResultListByProjectId(Guid projectId, ResultState resultState)
        {
            var request = new RestRequest($"api/cad/nest/project/{projectId}/result", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // The state value is turned into text by RestSharp and sent as a query parameter next
            // to the project id in the route.
            request.AddParameter("ResultState", resultState);
            return this.ApiExecute<List<NestResultViewDto>>(request);
        }
        /// <summary>
        /// 获取排料价格日志
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<PagedResult<NestCostLogViewDto>> GetNestCostLogs(GetNestCostLogInput input)
        {
            var request = new RestRequest($"api/cad/nest/cost/log", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // Same offset paging as GetProjectPage: SkipCount 0 with MaxResultCount 20 asks for
            // the first twenty entries.
            request.AddParameter("SkipCount", input.SkipCount);
            request.AddParameter("MaxResultCount", input.MaxResultCount);
            request.AddParameter("Filter", input.Filter);
            request.AddParameter("Sorting", input.Sorting);
            return this.ApiExecute<PagedResult<NestCostLogViewDto>>(request);
        }
        /// <summary>
        /// 删除排版单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApiResult DeleteResult(Guid id)
        {
            // Deletes a single result by id on the api/cad/nest/result route, which UpdateResult
            // also uses with PUT.
            var request = new RestRequest($"api/cad/nest/result/{id}", Method.DELETE)
            {
                RequestFormat = DataFormat.Json,
            };

            return ApiExecute(request);
        }
        /// <summary>
        /// 创建排版结果
        /// </summary>
        /// <returns></returns>
        public ApiResult CreateResult(Guid id, NestResult input)
        {
            // Posts the result under the api/nest/client route for order id, the same family as
            // GetOrderDetails.
            var request = new RestRequest($"api/nest/client/order/{id}/result", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);

            return ApiExecute(request);
        }
        /// <summary>
        /// 排版结果操作
        /// </summary>
        /// <returns></returns>
        public ApiResult UpdateResult(Guid id, CadNestResultUpdateDto input)
        {
            // Same route as DeleteResult, with PUT and a JSON body.
            var request = new RestRequest($"api/cad/nest/result/{id}", Method.PUT)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);

            return ApiExecute(request);
        }
        /// <summary>
        /// 获取排料订单的排料结果统计数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<List<NestResultMaterialDto>> GetNestResultMaterials(GetNestResultMaterialInput input)
        {
            var request = new RestRequest($"api/cad/nest/nest-result-material", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // Both ids are always sent as query parameters.
            request.AddParameter("ProjectId", input.ProjectId);
            request.AddParameter("NestOrderId", input.NestOrderId);
            return this.ApiExecute<List<NestResultMaterialDto>>(request);
        }
        /// <summary>
        /// 根据订单Ids获取用料统计
        /// </summary>
        /// <param name="orderIds"></param>
        /// <returns></returns>
        public ApiResult<List<NestResultMaterialDto>> GetNestResultMaterialsByOrderIds(List<Guid> orderIds)
        {
            var request = new RestRequest($"api/cad/nest/nest-result-material/by-order-ids", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            // One NestOrderIds entry per order, as in NestOrderIds=a&NestOrderIds=b. An empty list
            // sends no filter, and a null list throws before ApiExecute runs.
            foreach(var oid in orderIds)
            {
                request.AddParameter("NestOrderIds", oid);
            }
            return this.ApiExecute<List<NestResultMaterialDto>>(request);
        }
        public ApiResult<List<OriginalFileViewDto>> GetProjectOriginalsByProjectId(Guid projectId)
        {
            // A GET on the project's original route, returning the original file views for that
            // project.
            var request = new RestRequest($"api/cad/project/{projectId}/original", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<List<OriginalFileViewDto>>(request);
        }
        public ApiResult UploadProductOriginal(OriginalFileCreateDto input)
        {
            // Posts the original-file data as JSON to the product batch route.
            var request = new RestRequest($"api/cad/product/batch/original", Method.POST)
            {
                RequestFormat = DataFormat.Json
            };
            request.AddJsonBody(input);

            return ApiExecute(request);
        }
        /// <summary>
        /// 充值
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<RechargeResult> Recharge(RechargeCreate input)
        {
            // Returns a RechargeResult. The order it creates can later be read back by id with
            // GetRechargeOrder.
            var request = new RestRequest("api/user/order/recharge", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };
            request.AddJsonBody(input);

            return this.ApiExecute<RechargeResult>(request);
        }
        /// <summary>
        /// 获取充值订单状态
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public ApiResult<UserOrder> GetRechargeOrder(Guid orderId)
        {
            // Returns the same UserOrder type as CreateRechargeOrder, so callers can poll it until
            // the state changes.
            var request = new RestRequest($"api/user/order/{orderId}", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };
            return this.ApiExecute<UserOrder>(request);
        }
        /// <summary>
        /// 获取可切换的租户
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ApiResult<List<TenantInfo>> GetTenantListByEditionType(GetByEditionTypeInput input)
        {
            var request = new RestRequest("api/red/tenants/list/by-edition-type", Method.GET)
            {
                RequestFormat = DataFormat.Json,
            };

            // As in GetEdition, the enum is sent by its text rather than its number.
            request.AddParameter("EditionType", input.EditionType);

            return this.ApiExecute<List<TenantInfo>>(request);
        }
        /// <summary>
        /// 供应商匹配nest零件
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="inputs"></param>
        /// <returns></returns>
        public ApiResult<List<ProductSkuDto>> GetProductSkuDtos(Guid tenantId, List<ParaProductSkuDto> inputs)
        {
            // The tenant id goes in the route, and the whole input list is posted as a JSON array
            // body.
            var request = new RestRequest($"api/supplier/product/{tenantId}/product-sku", Method.POST)
            {
                RequestFormat = DataFormat.Json,
            };

            request.AddJsonBody(inputs);

            return this.ApiExecute<List<ProductSkuDto>>(request);
        }
    }
}
