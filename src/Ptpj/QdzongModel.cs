using System;

namespace Ptpj
{
    /// <summary>
    /// One sales slip header.
    /// </summary>
    public class QdzongModel
    {
        /// <summary>
        ///自增长Id
        ///</summary>
        public int Id { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Rq { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string Dwmch { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Je { get; set; }
        /// <summary>
        /// 开票人
        /// </summary>
        public string Kpr { get; set; }
    }
}
