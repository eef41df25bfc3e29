/*
 * Small enums for processing status, display mode, follow-up choice and user grade.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNOZA.Base.Client;
using RALNOZA.Utils;

namespace RALNOZA.Store.Model.Entity
{
    public enum RobberStatus
    {
        未处理,
        已处理
    }

    public enum ShowType
    {
        线下,
        线上
    }

    public enum FansFollow
    {
        跟进,
        不跟进
    }

    public enum UserGrade
    {
        /// <summary>
        /// Level0 through Level10 get implicit values 0 to 10 by position, so casting a grade to
        /// int gives its level number.
        /// </summary>
        Level0, Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, Level10
    }
}
