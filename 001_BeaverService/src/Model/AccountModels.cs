using System;

namespace Beaver.Model.Nest
{
    /// <summary>
    /// 登录信息
    /// </summary>
    public class UserLogin
    {
        /// <summary>
        /// 账号
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
    }

    /// <summary>
    /// 登录结果
    /// </summary>
    public class LoginResult
    {
        /// <summary>
        /// 访问令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserId { get; set; }
    }

    /// <summary>
    /// 文件上传策略
    /// </summary>
    public class UploadPolicy
    {
        /// <summary>
        /// 上传地址
        /// </summary>
        public string RequestUri { get; set; }

        /// <summary>
        /// 存储桶
        /// </summary>
        public string BucketName { get; set; }

        /// <summary>
        /// 访问密钥ID
        /// </summary>
        public string AccessKeyId { get; set; }

        /// <summary>
        /// 上传策略
        /// </summary>
        public string Policy { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        public string Signature { get; set; }
    }

    /// <summary>
    /// 租户
    /// </summary>
    public class TenantInfo
    {
        /// <summary>
        /// 租户ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 租户名称
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// 切换租户
    /// </summary>
    public class TenantSwitch
    {
        /// <summary>
        /// 租户ID
        /// </summary>
        public Guid TenantId { get; set; }
    }

    /// <summary>
    /// 切换租户结果
    /// </summary>
    public class SwitchResult
    {
        /// <summary>
        /// 访问令牌
        /// </summary>
        public string Token { get; set; }
    }

    /// <summary>
    /// 发送短信验证码
    /// </summary>
    public class SmsSend
    {
    }

    /// <summary>
    /// 租户注册
    /// </summary>
    public class TenantRegister
    {
    }

    /// <summary>
    /// 修改密码
    /// </summary>
    public class ChangePassword
    {
    }

    /// <summary>
    /// 忘记密码
    /// </summary>
    public class ForgetPassword
    {
    }

    /// <summary>
    /// 套餐信息
    /// </summary>
    public class EditionInfo
    {
    }

    /// <summary>
    /// 创建租户
    /// </summary>
    public class TenantCreate
    {
    }

    /// <summary>
    /// 操作日志
    /// </summary>
    public class OperateLog
    {
    }

    /// <summary>
    /// 绑定码
    /// </summary>
    public class UserBindCode
    {
    }

    /// <summary>
    /// 绑定url
    /// </summary>
    public class UserBindUrl
    {
    }

    /// <summary>
    /// 个人信息
    /// </summary>
    public class UserProfile
    {
    }

    /// <summary>
    /// 订阅
    /// </summary>
    public class AddSubscribe
    {
    }

    /// <summary>
    /// 通知选项
    /// </summary>
    public class SubscribeOption
    {
    }

    /// <summary>
    /// 按套餐类型查询
    /// </summary>
    public class GetByEditionTypeInput
    {
        /// <summary>
        /// 套餐类型
        /// </summary>
        public EditionType EditionType { get; set; }
    }

    /// <summary>
    /// 套餐类型
    /// </summary>
    public enum EditionType
    {
    }
}
