using System;
using Common;
namespace JALLAVAN
{
    /// <summary>
    /// 功能键枚举
    /// </summary>
    public enum FuctionEnum
    {
        PC1 = 0,
        PC2 = 1
    }

    /// <summary>
    /// 功能键结构体
    /// </summary>
    public struct FuctionStruct
    {
        /// <summary>
        /// Being a struct, each copy of this value carries its own Index.
        /// </summary>
        public CommonEntity _entity;
        public Int32 Index; 
    }

    /// <summary>
    /// 展开类型枚举
    /// </summary>
    public enum openFormType
    {
        Auto = 0,
        No = 1
    }
}
