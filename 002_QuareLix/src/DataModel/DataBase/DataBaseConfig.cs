/*
 * Holds the list of types that DataBase.Init passes to CreateTablesAsync, so each type becomes a
 * table in the app database. A type not listed here gets no table from Init.
 */
using System;

namespace QuareLix.DataModel.DataBase
{
    public class DataBaseConfig
    {
        /// <summary>
        /// readonly fixes only the array reference; its elements can still be replaced at run time.
        /// </summary>
        public static readonly Type[] mDataBaseTableList = new Type[]
            {
                typeof(QuareLix.DataModel.UserLayer.User),
                typeof(QuareLix.DataModel.UserLayer.UserProduct),
                typeof(QuareLix.DataModel.Api.Cache.ApiCachedData),
                typeof(QuareLix.DataModel.UserLayer.RechargeUser),
                typeof(QuareLix.DataModel.UserLayer.DashboardItem),
                typeof(QuareLix.DataModel.Api.ApiAppObjects.Mob.Alert),
                typeof(QuareLix.DataModel.Api.ApiAppObjects.Mob.AlertServiceDatabaseObject),
                typeof(QuareLix.DataModel.Api.ApiJson.ODE.AppObjectOfferProduct),
                typeof(QuareLix.DataModel.Api.ApiJson.ODE.AppObjectOfferVoucher),
                typeof(PolicyNumberDataBaseObject),
                typeof(OffersInCalendar),
                typeof(OneClickOfferTransaction),
                typeof(OneClickOfferAcquisitionTransaction)
            };

        public DataBaseConfig()
        {
        }
    }
}
