/*
 * Fetches the customer's groups and their members for one msisdn, with caching turned off in the
 * request configuration. SetOutData stores the response. Groups converts it again on every read,
 * skipping any group whose end date cannot be parsed, and lists convergence-set groups first.
 * CustomerGroup and GroupMember are the result types, and they replace missing type and commitment
 * texts with empty strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class GetCustomerGroups : ApiBaseObject
    {

        private getCustomerGroupsAPIOut mOutRawObject;

        public GetCustomerGroups( string lMsisdn ) : base( GlobalSettings.AppVersionForApi, lMsisdn )
        {
            _apiDataType = ApiDataTypes.M_GET_CUSTOMER_GROUPS;

            ApiDataConfiguration = new ApiConfiguration
            {
                CacheEnabled = false
            };

            var apiDataIn = new getCustomerGroupsAPIIn
            {
                @object = _rawObject as @object
            };

            _apiDataIn = apiDataIn;
        }

        public override void SetOutData( object lOutData, bool lCached = false )
        {
            var apiDataOut = lOutData as getCustomerGroupsAPIOut;

            mOutRawObject = apiDataOut;
            _apiDataOut = apiDataOut;

            // A cached load only flags the existing error and keeps its result state.
            if ( lCached )
            {
                ApiDataError.CachedData = true;
                return;
            }

            if ( apiDataOut != null )
                ApiDataError = new ApiError( apiDataOut.result, ApiDataError );
        }

        public List<CustomerGroup> Groups
        {
            get
            {
                if ( mOutRawObject != null && mOutRawObject.group != null )
                {
                    var lCustomerGroupList = new List<CustomerGroup>();

                    foreach ( var lCustomerGroupRaw in mOutRawObject.group )
                    {
                        try
                        {
                            var lGroupMemberList = new List<GroupMember>();

                            if ( lCustomerGroupRaw.groupMember != null )
                            {
                                foreach ( var lGroupMemberRaw in lCustomerGroupRaw.groupMember )
                                {
                                    lGroupMemberList.Add( new GroupMember( lGroupMemberRaw.memberName,
                                        lGroupMemberRaw.memberMsisdn, lGroupMemberRaw.memberCommitment,
                                        lGroupMemberRaw.memberBonusCommitment ) );
                                }
                            }

                            // A blank groupDateTo gives a null end date. Unreadable text throws
                            // instead, and the catch drops that one group.
                            lCustomerGroupList.Add( new CustomerGroup( lCustomerGroupRaw.groupName,
                                lCustomerGroupRaw.groupType,
                                lCustomerGroupRaw.groupRabatValue,
                                string.IsNullOrWhiteSpace( lCustomerGroupRaw.groupDateTo ) ? ( DateTime? ) null : DateTime.Parse( lCustomerGroupRaw.groupDateTo, CultureInfo.InvariantCulture ),
                                lGroupMemberList ) );
                        }
                        catch ( Exception lExc )
                        {
                            Log.e(this, "Can not create CustomerGroup object", lExc);
                        }
                    }
                    // Ordering by a bool descending puts true first. LINQ ordering is stable, so
                    // groups keep their response order within each half.
                    return lCustomerGroupList.OrderByDescending( g => g.mIsConvergenceSet ).ToList();
                }
                // Null, not an empty list, when no response or no group array was stored.
                return null;
            }
        }
    }

    public class CustomerGroup
    {
        public string mName {get; set; }
        public string mType { get; set; }
        public DateTime? mEndDate { get; set; }
        public string mValue {get; set; }
        public List<GroupMember> mGroupMembers {get; set; }
        /// <summary>
        /// An exact, case-sensitive match. mType is never null, because the constructor replaces
        /// null with an empty string.
        /// </summary>
        public bool mIsConvergenceSet => mType.Equals( "convergenceSet" );


        public CustomerGroup( string lName, string lType, string lValue, DateTime? lEndDate, List<GroupMember> lGroupMembers )
        {
            mName = lName;
            mType = lType ?? String.Empty;
            mEndDate = lEndDate;
            mGroupMembers = lGroupMembers;
            mValue = lValue;
        }
    }

    /// <summary>
    /// Member name and msisdn may stay null. The two commitment texts fall back to empty strings.
    /// </summary>
    public class GroupMember
    {
        public string mMemberName { get; }
        public string mMemberMsisdn { get; }
        public string mMemberCommiment { get; }
        public string mMemberBonusCommiment { get; }

        public GroupMember( string lMemberName, string lMemberMsisdn, string lMemberCommiment, string lMemberBonusCommiment )
        {
            mMemberName = lMemberName;
            mMemberMsisdn = lMemberMsisdn;
            mMemberCommiment = lMemberCommiment ?? String.Empty;
            mMemberBonusCommiment = lMemberBonusCommiment ?? String.Empty;
        }
    }
}
