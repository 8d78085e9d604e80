/*
 * Result types for platform calls. ApiResult carries success and a message, and ApiResult<T> adds
 * data. ApiError and ApiErrorInfo mirror the error body, and PagedResult holds a total count with
 * one page of items.
 */
using System.Collections.Generic;

namespace Beaver.Core.Model
{
    /// <summary>
    /// 接口调用结果：是否成功及提示信息
    /// </summary>
    public class ApiResult
    {
        public ApiResult(bool success)
        {
            Success = success;
        }

        public ApiResult(bool success, string message)
        {
            Success = success;
            Message = message;
        }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// 带数据的接口调用结果
    /// </summary>
    public class ApiResult<T> : ApiResult
    {
        /// <summary>
        /// The parameterless form is a failure with a null Message and default Data until the
        /// properties are set.
        /// </summary>
        public ApiResult() : base(false)
        {
        }

        /// <summary>
        /// Message stays null here.
        /// </summary>
        public ApiResult(bool success, T data) : base(success)
        {
            Data = data;
        }

        /// <summary>
        /// Data keeps its default, which is null for reference types.
        /// </summary>
        public ApiResult(bool success, string message) : base(success, message)
        {
        }

        public ApiResult(bool success, string message, T data) : base(success, message)
        {
            Data = data;
        }

        /// <summary>
        /// 返回数据
        /// </summary>
        public T Data { get; set; }
    }

    /// <summary>
    /// 平台接口的错误内容 {"error":{"message":…}}
    /// </summary>
    public class ApiError
    {
        public ApiErrorInfo Error { get; set; }
    }

    /// <summary>
    /// 错误信息
    /// </summary>
    public class ApiErrorInfo
    {
        public string Message { get; set; }
    }

    /// <summary>
    /// 分页数据
    /// </summary>
    public class PagedResult<T>
    {
        /// <summary>
        /// 总条数
        /// </summary>
        public long TotalCount { get; set; }

        /// <summary>
        /// 当前页数据
        /// </summary>
        public List<T> Items { get; set; }
    }
}
