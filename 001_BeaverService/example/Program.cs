/*
 * Command-line client that logs in and prints the project list. The API address goes into the
 * shared CacheHelper before any call. The token returned by Login is stored there before
 * GetProjects runs. Each step stops at the first failed result and prints its message.
 */
using System;
using Beaver.Model.Nest;
using Beaver.Service;
using Beaver.Service.Helper;

namespace Beaver.Service.Example
{
    /// <summary>
    /// 平台接口客户端示例：登录后列出方案
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            // With fewer than three arguments, the program prints usage and exits without calling
            // the service.
            if (args.Length < 3)
            {
                Console.WriteLine("用法: Beaver.Service.Example.exe <接口地址> <账号> <密码>");
                return;
            }
            CacheHelper.Instance.ClientApiUrl = args[0];
            var service = new NestService { ReLogin = text => Console.WriteLine("ReLogin: " + text) };

            var login = service.Login(new UserLogin { UserName = args[1], Password = args[2] });
            Console.WriteLine($"Login: {login.Success} {login.Message}");
            if (!login.Success) return;
            CacheHelper.Instance.Token = login.Data.Token;
            Console.WriteLine($"  token {login.Data.Token}, user {login.Data.UserId}");

            var projects = service.GetProjects();
            Console.WriteLine($"GetProjects: {projects.Success} {projects.Message}");
            if (!projects.Success) return;
            foreach (var project in projects.Data)
            {
                Console.WriteLine($"  {project.Id} {project.Name}");
            }
        }
    }
}
