// Stand-in for the platform web API, the sign-in and business server that cannot be had here and
// is not rebuilt: a plain HTTP server on 127.0.0.1 that holds JSON answers by request path, seeded
// from seed.json beside it. Sign-in checks the seeded account; every other call needs a Bearer token
// that one of its answers handed out. GET answers what is stored, else 404; POST and PUT store the
// body where nothing is seeded for that path and answer it; DELETE removes. As a billing stand-in,
// payment calls answer unpaid, always.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformApi
{
    /// <summary>
    /// 平台接口替身
    /// </summary>
    static class Program
    {
        const string SignInPath = "api/user/account/token";

        static JObject account;

        static Dictionary<string, JToken> answers;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            var seed = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"), Encoding.UTF8));
            account = (JObject)seed["account"];
            answers = ((JObject)seed["answers"]).Properties().ToDictionary(p => p.Name, p => p.Value);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("platform API stand-in on http://127.0.0.1:" + port + "/");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    string path = context.Request.Url.AbsolutePath.Trim('/');
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    var (status, answer) = Answer(context.Request.HttpMethod, path, body, context.Request.Headers["Authorization"]);
                    Console.WriteLine(context.Request.HttpMethod + " /" + path + " " + status);
                    byte[] bytes = Encoding.UTF8.GetBytes(answer?.ToString() ?? "");
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// 按方法与路径给出状态码与应答
        /// </summary>
        static (int, JToken) Answer(string method, string path, string body, string authorization)
        {
            if (path == SignInPath)
            {
                var login = JObject.Parse(body);
                return account.Properties().All(p => (string)login.GetValue(p.Name, StringComparison.OrdinalIgnoreCase) == (string)p.Value)
                    ? (200, answers[path]) : Error(400, "账号或密码错误");
            }
            string token = authorization != null && authorization.StartsWith("Bearer ") ? authorization.Substring(7) : null;
            if (token == null || !answers.Values.SelectMany(a => a.SelectTokens("$..token")).Any(t => (string)t == token))
                return Error(401, "未登录或登录已过期");
            if (path.EndsWith("/pay") || path.EndsWith("/recharge"))
                return Error(400, "订单未支付");
            switch (method)
            {
                case "GET":
                    return answers.TryGetValue(path, out var stored) ? (200, stored) : Error(404, "未找到 " + path);
                case "DELETE":
                    answers.Remove(path);
                    return (204, null);
                default:
                    if (!answers.ContainsKey(path)) answers[path] = body == "" ? new JObject() : JToken.Parse(body);
                    return (200, answers[path]);
            }
        }

        static (int, JToken) Error(int status, string message)
        {
            return (status, new JObject { ["error"] = new JObject { ["message"] = message } });
        }
    }
}
