using System;

namespace Beaver.Model.Nest
{
    /// <summary>
    /// 方案分页查询
    /// </summary>
    public class GetProjectInput
    {
        /// <summary>
        /// 方案状态
        /// </summary>
        public int? ProjectStatus { get; set; }

        /// <summary>
        /// 跳过条数
        /// </summary>
        public int SkipCount { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int MaxResultCount { get; set; }

        /// <summary>
        /// 过滤
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public string Sorting { get; set; }
    }

    /// <summary>
    /// 方案
    /// </summary>
    public class ProjectViewDto
    {
    }

    /// <summary>
    /// 方案选项
    /// </summary>
    public class ProjectOption
    {
        /// <summary>
        /// 方案ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// 方案更新
    /// </summary>
    public class ProjectUpdateUploadDto
    {
    }

    /// <summary>
    /// 创建方案
    /// </summary>
    public class ProjectCreateDto
    {
    }

    /// <summary>
    /// 创建副本方案
    /// </summary>
    public class ProjectCopyCreateDto
    {
    }

    /// <summary>
    /// 方案附件
    /// </summary>
    public class ProjectFileDto
    {
    }

    /// <summary>
    /// 方案附件查询
    /// </summary>
    public class GetProjectFileInput
    {
        /// <summary>
        /// 文件类型
        /// </summary>
        public int? FileType { get; set; }

        /// <summary>
        /// 过滤
        /// </summary>
        public string Filter { get; set; }
    }

    /// <summary>
    /// 创建方案附件
    /// </summary>
    public class ProjectCreateFileDto
    {
    }

    /// <summary>
    /// 方案原始文件
    /// </summary>
    public class OriginalFileViewDto
    {
    }
}
