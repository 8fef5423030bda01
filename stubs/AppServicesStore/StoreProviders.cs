// Stand-in for the membership, role and profile store, a SQL Server database in the original,
// which can't be had here. Users, passwords and roles come from App_Data/Users.txt (one
// "name:password:role,role" a line); profile values are kept for the life of the process.
// Only the members that the application and the AJAX application services reach do any work.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Web.Profile;
using System.Web.Script.Serialization;
using System.Web.Security;

namespace AppServicesStore
{
    internal static class UserFile
    {
        /// <summary>Each user's password and roles, keyed by user name without regard to case.</summary>
        public static Dictionary<string, string[]> Load()
        {
            var users = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(HostingEnvironment.MapPath("~/App_Data/Users.txt")))
            {
                string[] fields = line.Split(':');
                if (fields.Length == 3 && !line.StartsWith("#"))
                    users[fields[0]] = new[] { fields[1] }.Concat(fields[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
            }
            return users;
        }
    }

    public class StoreMembershipProvider : MembershipProvider
    {
        public override bool ValidateUser(string username, string password)
        {
            string[] user;
            // Compares the clear-text password and keeps no lockout or failure count.
            // SqlMembershipProvider instead checks a hashed password, approval and lockout, and
            // counts failed attempts.
            return username != null && UserFile.Load().TryGetValue(username, out user) && user[0] == password;
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            if (username == null || !UserFile.Load().ContainsKey(username))
                return null;
            return new MembershipUser(Name, username, username, null, null, null, true, false,
                DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
        }

        /// <summary>
        /// The user name serves as the provider user key, so any key that is not a string gives
        /// null. SqlMembershipProvider keys its users by Guid.
        /// </summary>
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { return GetUser(providerUserKey as string, userIsOnline); }
        public override string ApplicationName { get; set; }
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override bool EnablePasswordReset { get { return false; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return false; } }
        public override int MaxInvalidPasswordAttempts { get { return int.MaxValue; } }
        public override int PasswordAttemptWindow { get { return 0; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Clear; } }
        public override int MinRequiredPasswordLength { get { return 0; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override string PasswordStrengthRegularExpression { get { return null; } }
        /// <summary>
        /// Creating, changing, resetting, finding and deleting users all throw
        /// NotSupportedException here. SqlMembershipProvider carries these out against its
        /// database.
        /// </summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status) { throw new NotSupportedException(); }
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool ChangePassword(string username, string oldPassword, string newPassword) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }

    public class StoreRoleProvider : RoleProvider
    {
        public override string[] GetRolesForUser(string username)
        {
            string[] user;
            return username != null && UserFile.Load().TryGetValue(username, out user) ? user.Skip(1).ToArray() : new string[0];
        }

        public override bool IsUserInRole(string username, string roleName) { return GetRolesForUser(username).Contains(roleName); }
        public override string ApplicationName { get; set; }
        /// <summary>
        /// Role management and role queries other than a user's own roles throw
        /// NotSupportedException here. SqlRoleProvider answers them from its database.
        /// </summary>
        public override void CreateRole(string roleName) { throw new NotSupportedException(); }
        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole) { throw new NotSupportedException(); }
        public override bool RoleExists(string roleName) { throw new NotSupportedException(); }
        public override void AddUsersToRoles(string[] usernames, string[] roleNames) { throw new NotSupportedException(); }
        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames) { throw new NotSupportedException(); }
        public override string[] GetUsersInRole(string roleName) { throw new NotSupportedException(); }
        public override string[] GetAllRoles() { throw new NotSupportedException(); }
        public override string[] FindUsersInRole(string roleName, string usernameToMatch) { throw new NotSupportedException(); }
    }

    public class StoreProfileProvider : ProfileProvider
    {
        /// <summary>Each user's property values, by property name.</summary>
        static readonly Dictionary<string, Dictionary<string, object>> profiles = new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var values = new SettingsPropertyValueCollection();
            lock (profiles)
            {
                Dictionary<string, object> stored;
                profiles.TryGetValue((string)context["UserName"], out stored);
                foreach (SettingsProperty property in collection)
                {
                    var value = new SettingsPropertyValue(property);
                    if (stored != null && stored.ContainsKey(property.Name))
                    {
                        value.PropertyValue = stored[property.Name];
                        value.IsDirty = false;
                    }
                    values.Add(value);
                }
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            lock (profiles)
            {
                string user = (string)context["UserName"];
                if (!profiles.ContainsKey(user))
                    profiles[user] = new Dictionary<string, object>();
                foreach (SettingsPropertyValue value in collection)
                {
                    object stored = value.PropertyValue;
                    // The profile service hands a JSON object over as a dictionary.
                    if (stored is IDictionary<string, object>)
                        stored = new JavaScriptSerializer().ConvertToType(stored, value.Property.PropertyType);
                    profiles[user][value.Name] = stored;
                }
            }
        }

        public override string ApplicationName { get; set; }
        public override int DeleteProfiles(ProfileInfoCollection profiles) { throw new NotSupportedException(); }
        public override int DeleteProfiles(string[] usernames) { throw new NotSupportedException(); }
        public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }
}
