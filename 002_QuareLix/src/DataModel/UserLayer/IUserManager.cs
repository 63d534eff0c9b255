/*
 * Declares user-account management. It holds and reads an active user, creates users from
 * credentials or from an existing user, and queries, saves and removes stored users. It also
 * switches which account is active. Most calls return a Task. The contract-type, segment-type and
 * login-kind checks are synchronous.
 */
namespace QuareLix.DataModel.UserLayer
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Api.ApiAppObjects.Mob;

    public interface IUserManager
    {
        User ActiveUser { get; set; }

        /// <summary>
        /// Only productData is required; user and magnumId default to null when omitted.
        /// </summary>
        Task AddModUserProducts(object productData, User user = null, string magnumId = null);

        User CreateNewUser(UserApiCredential newCred, bool temporary, LoginType loginType);

        /// <summary>
        /// This overload builds a User from an existing User and a UserType rather than from
        /// credentials.
        /// </summary>
        User CreateNewUser(User oldUser, UserType userType);

        Task<User> GetActiveUser();

        Task<List<User>> GetAllUsers();

        MobileContractType GetMobileContractType();

        MobileSegmentType GetMobileSegmentType();

        Task<User> GetUserByName(string name);

        Task<int> GetUserCount();

        Task<User> GetUserFromToastNotification(int userId);

        bool IsLoginQuick();

        bool IsLoginTemperorary();

        bool IsTestUser();

        Task RemoveAccountWithDifferentSimId();

        Task RemoveAllUsers();

        Task RemoveTemporraryAccount(int? userIdToSurvive = null);

        Task RemoveUser(User toRemove);

        Task RemoveUser(int userId);

        Task<User> ResolveAndSaveNewUser(UserApiCredential authResult, bool temporary, LoginType loginType);

        Task SaveUser(User toSave);

        Task SetUserAccountAsActiveAndSave(User userAccount);

        /// <summary>
        /// Overload that takes an int id instead of a User; secondApiId is optional and defaults to
        /// null.
        /// </summary>
        Task SetUserAccountAsActiveAndSave(int userId, string secondApiId = null);

        Task SetUserAccountAsUnactiveAndSave();
    }
}
