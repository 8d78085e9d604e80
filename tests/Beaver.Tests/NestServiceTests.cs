/*
 * Builds a NestService for each case after setting CacheHelper's shared API address and token.
 * Given null, the Service helper points the address at a port that was free a moment ago, where
 * nothing listens. Each test starts a server with a fixed answer and compares the returned
 * Success, Data and Message, or the request lines that the server recorded. The cases are success
 * with and without a token, 401, a refused connection, error bodies, bodies that are not JSON,
 * 204, query strings, uploads and downloads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Beaver.Model.Nest;
using Beaver.Service;
using Beaver.Service.Helper;
using Xunit;

namespace Beaver.Tests
{
    /// <summary>
    /// NestService against a local listener: how each HTTP outcome maps to an ApiResult, and the
    /// requests that the calls send.
    /// </summary>
    public class NestServiceTests
    {
        private static NestService Service(TestServer server, string token = null)
        {
            CacheHelper.Instance.ClientApiUrl = server?.Url ?? "http://127.0.0.1:" + TestServer.FreePort() + "/";
            CacheHelper.Instance.Token = token;
            return new NestService();
        }

        [Fact]
        public void SuccessParsesDataAndTokenGoesOutAsBearerOnceSet()
        {
            using (var server = new TestServer((r, b) => (200, "[{\"id\":\"7d0e2f64-8b0a-4c52-9d6a-3f2f6f1b9a10\",\"name\":\"幕墙一期\"}]")))
            {
                // Requests are recorded in call order, so index 0 is the call without a token and
                // index 1 the call with token abc.
                var anonymous = Service(server).GetProjects();
                var signedIn = Service(server, "abc").GetProjects();

                Assert.True(signedIn.Success);
                Assert.Equal("幕墙一期", signedIn.Data[0].Name);
                Assert.Equal(new Guid("7d0e2f64-8b0a-4c52-9d6a-3f2f6f1b9a10"), signedIn.Data[0].Id);
                Assert.True(anonymous.Success);
                Assert.Equal("GET /api/cad/project/list", server.Requests[0].Line);
                // Without a token no Authorization header is sent at all.
                Assert.Null(server.Requests[0].Authorization);
                Assert.Equal("Bearer abc", server.Requests[1].Authorization);
            }
        }

        [Fact]
        public void UnauthorizedRaisesReLoginAndReturnsTheRawBody()
        {
            using (var server = new TestServer((r, b) => (401, "{\"error\":{\"message\":\"expired\"}}")))
            {
                var service = Service(server, "old");
                string relogin = null;
                // ReLogin receives a fixed text, not the server's message.
                service.ReLogin = text => relogin = text;

                // The data-returning call puts the raw 401 body in Message.
                var generic = service.GetProjects();
                Assert.False(generic.Success);
                Assert.Equal("{\"error\":{\"message\":\"expired\"}}", generic.Message);
                Assert.Equal("系统更新,请注销后重新登录", relogin);

                // relogin is cleared so the next assert proves that DeleteProject raised ReLogin
                // again.
                relogin = null;
                Assert.False(service.DeleteProject(Guid.Empty).Success);
                Assert.Equal("系统更新,请注销后重新登录", relogin);
            }
        }

        [Fact]
        public void TransportErrorGivesItsMessage()
        {
            // With nothing listening, the data-returning call passes on the transport error's
            // text; only "refused" is checked, in any case.
            var result = Service(null).GetProjects();
            Assert.False(result.Success);
            Assert.Contains("refused", result.Message, StringComparison.OrdinalIgnoreCase);

            var plain = Service(null).DeleteProject(Guid.Empty);
            Assert.False(plain.Success);
            // DeleteProject gives its own fixed message instead.
            Assert.Equal("无法连接服务器", plain.Message);
        }

        /// <summary>
        /// Both call kinds return error.message from the body, except for the authorization-policy
        /// text, which is replaced by a fixed permission message.
        /// </summary>
        [Theory]
        [InlineData("{\"error\":{\"message\":\"方案不存在\"}}", "方案不存在")]
        [InlineData("{\"error\":{\"message\":\"Authorization failed! Given policy has not granted.\"}}", "权限受限,请联系管理员")]
        public void ErrorBodyGivesThePlatformMessage(string body, string message)
        {
            using (var server = new TestServer((r, b) => (400, body)))
            {
                Assert.Equal(message, Service(server).GetProject(Guid.Empty).Message);
                Assert.Equal(message, Service(server).DeleteProject(Guid.Empty).Message);
            }
        }

        [Fact]
        public void BodyThatIsNotJsonGivesTheParserMessage()
        {
            using (var server = new TestServer((r, b) => (502, "<html>Bad Gateway</html>")))
            {
                var result = Service(server).DeleteProject(Guid.Empty);
                Assert.False(result.Success);
                // The message is the JSON parser's, raised at the first character of the HTML.
                Assert.StartsWith("Unexpected character encountered while parsing value: <", result.Message);
            }
        }

        [Fact]
        public void NonGenericCallTakes204AsSuccess()
        {
            using (var server = new TestServer((r, b) => (204, "")))
            {
                // 204 with an empty body counts as success for DeleteProject but not for
                // GetProjects.
                Assert.True(Service(server).DeleteProject(Guid.Empty).Success);
                Assert.False(Service(server).GetProjects().Success);
            }
        }

        [Fact]
        public void QueriesLeaveOutEmptyFilterAndRepeatListKeys()
        {
            using (var server = new TestServer((r, b) => (200, "[]")))
            {
                var service = Service(server, "t");
                var projectId = Guid.NewGuid();
                // The cast gives the status as a number, so the query carries 2; an empty Filter
                // is left out.
                service.GetProducts(new GetNestProductInput { ProjectId = projectId, ProductStatus = (ProductStatus)2, Filter = "" });
                service.GetProducts(new GetNestProductInput { ProjectId = projectId });
                service.GetActivityMaterials(new GetAvailableMaterialInput { MaterialTextureIds = new List<Guid> { Guid.Empty, Guid.Empty }, Thicknesses = new List<decimal> { 1.5m, 2m } });

                Assert.Equal("GET /api/cad/product/list?ProjectId=" + projectId + "&ProductStatus=2", server.Requests[0].Line);
                // A ProductStatus left unset is left out as well.
                Assert.Equal("GET /api/cad/product/list?ProjectId=" + projectId, server.Requests[1].Line);
                // List keys repeat once for each element, in order, and the decimals appear as 1.5
                // and 2. The key case differs between the two endpoints, as the asserts fix it.
                Assert.Equal("GET /api/basic/material-texture/available?materialTextureIds=" + Guid.Empty + "&materialTextureIds=" + Guid.Empty + "&thicknesses=1.5&thicknesses=2", server.Requests[2].Line);
            }
        }

        [Fact]
        public void UploadFileReturnsTheStoredUrlOnlyOn204()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "0\nSECTION");
            int status = 204;
            // The handler reads status at each request, so setting it to 200 later changes the
            // answer.
            using (var server = new TestServer((r, b) => (status, "")))
            {
                // RequestUri has no trailing slash, so the stored URL is RequestUri, a slash and
                // the key.
                var policy = new UploadPolicy { RequestUri = server.Url.TrimEnd('/'), BucketName = "b", AccessKeyId = "k", Policy = "p", Signature = "s" };
                var stored = Service(server).UploadFile("a/b.dxf", file, policy);
                Assert.True(stored.Success);
                Assert.Equal(policy.RequestUri + "/a/b.dxf", stored.Data);
                // The file's content must appear in the upload's request body.
                Assert.Contains("SECTION", server.Requests[0].Body);

                // Any status but 204, even 200, fails the upload with the fixed network message.
                status = 200;
                var refused = Service(server).UploadFile("a/b.dxf", file, policy);
                Assert.False(refused.Success);
                Assert.Equal("您的电脑网络不稳定，请改善网络再做上传操作!", refused.Message);
            }
            File.Delete(file);
        }

        [Fact]
        public void FilesAreFetchedAsTextOrWrittenToDisk()
        {
            using (var server = new TestServer((r, b) => r.Url.AbsolutePath == "/a.svg" ? (200, "<svg/>") : (404, "not found")))
            {
                var svg = Service(server).GetSvgFile(server.Url + "a.svg");
                Assert.True(svg.Success);
                Assert.Equal("<svg/>", svg.Data);
                var missing = Service(server).GetSvgFile(server.Url + "b.svg");
                Assert.False(missing.Success);
                // A 404 gives a fixed missing-file message, not the body.
                Assert.Equal("文件不存在", missing.Message);

                string local = Path.GetTempFileName();
                Assert.True(Service(server).DownFile(server.Url + "a.svg", local));
                Assert.Equal("<svg/>", File.ReadAllText(local));
                Assert.False(Service(server).DownFile(server.Url + "b.svg", local));
                // After the failed download, the file that held <svg/> reads empty.
                Assert.Equal("", File.ReadAllText(local));
                File.Delete(local);
            }
        }
    }
}
