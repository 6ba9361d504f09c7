using System;

namespace Ptpj
{
    /// <summary>
    /// One sales slip line. Price, quantity and amount may be null; the amount is stored, not
    /// derived here from price and quantity.
    /// </summary>
    public class QdModel
    {
        /// <summary>
        ///自增长Id
        ///</summary>
        public int Id { get; set; }

        /// <summary>
        /// 品名
        /// </summary>
        public string Pinming { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal? Danjia { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public Double? Shuliang { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Danwei { get; set; }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal? Jine { get; set; }
    }
}
