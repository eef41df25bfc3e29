/*
 * Each row gives one store id a double weight for one Month value, which is held as a DateTime.
 */
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    [Table("StoreWeight")]
    public class StoreWeightEntity : AlProvidersEntity
    {
        /// <summary>
        /// 门店Id
        /// </summary>
        public Guid StoreId { get; set; }

        /// <summary>
        /// 权重
        /// </summary>
        public double Weight { get; set; }


        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Month { get; set; }
    }
}
