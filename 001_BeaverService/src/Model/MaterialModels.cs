using System;
using System.Collections.Generic;

namespace Beaver.Model.Nest
{
    /// <summary>
    /// 材质
    /// </summary>
    public class MaterialTextureViewDto
    {
    }

    /// <summary>
    /// 折弯系数
    /// </summary>
    public class BendCoefficientDto
    {
    }

    /// <summary>
    /// 材质板材库配置
    /// </summary>
    public class PlateMaterialSizeViewDto
    {
    }

    /// <summary>
    /// 可用材料
    /// </summary>
    public class NestOrderMaterialDto
    {
    }

    /// <summary>
    /// 可用材料查询
    /// </summary>
    public class GetAvailableMaterialInput
    {
        /// <summary>
        /// 材质ID
        /// </summary>
        public List<Guid> MaterialTextureIds { get; set; }

        /// <summary>
        /// 厚度
        /// </summary>
        public List<decimal> Thicknesses { get; set; }
    }
}
