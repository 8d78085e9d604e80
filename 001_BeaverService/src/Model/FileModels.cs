namespace Beaver.Model.Nest
{
    /// <summary>
    /// 文件
    /// </summary>
    public class BasicFileInfo
    {
    }

    /// <summary>
    /// 创建文件
    /// </summary>
    public class FileCreate
    {
    }

    /// <summary>
    /// 批量创建文件
    /// </summary>
    public class FileBatchCreate
    {
    }

    /// <summary>
    /// 文件存储空间
    /// </summary>
    public class FileCapacity
    {
    }

    /// <summary>
    /// 仓库材料导入文件
    /// </summary>
    public class FileUploadInputDto
    {
    }
}
