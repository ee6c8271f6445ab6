using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using RENBETIX.Extensions.IDM.Abstracts.Enum;
using RENBETIX.Extensions.IDM.Abstracts.Interfaces;
using RENBETIX.Extensions.IDM.Abstracts.Models;
using RENBETIX.Extensions.UserProfile.Abstract.Interfaces;
using RENBETIX.Extensions.UserProfile.Abstract.Models;

namespace RENBETIX.Extensions.IDM.Services
{
    /// <summary>
    /// Subclasses supply the role definitions. The checks compare the user's profile roles against
    /// the given role and against the definitions that point to it.
    /// </summary>
    public abstract class SecurityRoleDefinitionService : ISecurityRoleDefinitionService
    {
        private readonly IUserProfileGetHandler _userProfileGetHandler;

        public SecurityRoleDefinitionService(IUserProfileGetHandler userProfileGetHandler)
        {
            _userProfileGetHandler = userProfileGetHandler ?? throw new ArgumentNullException(nameof(userProfileGetHandler));
        }

        public bool IsUserInRole(string role, IPrincipal authUser)
        {
            // A blank role never matches, and the profile is not loaded for it.
            if (string.IsNullOrWhiteSpace(role)) return false;

            UserProfileModel model = _userProfileGetHandler.GetAsync().Result;

            if (IsInRole(model, role)) return true;

            // A role also matches when the user holds a defined role that lists it in
            // ContainedSecurityRoles. Only this one level is followed: roles contained in a
            // contained role are not expanded.
            foreach (var roleDefinition in GetAllSecurityRoleModels().Where(r => r.ContainedSecurityRoles.Any(c => c == role)).ToArray())
            {
                if (IsInRole(model, roleDefinition.SecurityRoleToken)) return true;
            }

            return false;
        }

        public bool IsUserInRoleCategory(string role, IPrincipal authUser)
        {
            if (string.IsNullOrWhiteSpace(role)) return false;

            UserProfileModel model = _userProfileGetHandler.GetAsync().Result;

            if (IsInRole(model, role)) return true;

            // A category matches when the user holds the category token itself or any defined role
            // whose SecurityRoleCategories include it.
            foreach (var roleDefinition in GetAllSecurityRoleModels().Where(r => r.SecurityRoleCategories.Any(c => c == role)).ToArray())
            {
                if (IsInRole(model, roleDefinition.SecurityRoleToken)) return true;
            }

            return false;
        }

        /// <summary>
        /// This method creates an ISecurityRoleDefinitionModel
        /// </summary>
        /// <param name="SecurityRole">
        /// This Parameter sets the SecurityRoleToken. In this case:
        ///    - all characters before the first '_' are the Category,
        ///    - all characters from the first '_' are the Role in the category
        /// </param>
        /// <param name="Description">
        /// This Parameter sets the Description.
        /// </param> 
        public static IdmSecurityRoleDefinitionModel Create<T>(T SecurityRole, string Description = "")
            where T : struct, IConvertible
        {
            // The category comes from the token prefix. There are no standard or contained roles,
            // and the definition is not a restriction.
            return Create(SecurityRole, new StandardUserRoleEnum[] { }, new T[] { GetSecurityRoleCategory(SecurityRole) }, new T[] { }, Description, false);
        }

        /// <summary>
        /// This method creates an ISecurityRoleDefinitionModel
        /// </summary>
        /// <param name="SecurityRole">
        /// This Parameter sets the SecurityRoleToken. In this case:
        ///    - all characters before the first '_' are the Category,
        ///    - all characters from the first '_' are the Role in the category
        /// </param>
        /// <param name="StandardUserRoles">
        /// This Parameter sets the StandardUserRoleTokens.
        ///    If the a user to whom a SecurityRole is asigned has one of these StandardUserRoles,
        ///    this SecurityRole will be used to build the jwt-Token
        /// </param>
        /// <param name="Description">
        /// This Parameter sets the Description.
        /// </param> 
        public static IdmSecurityRoleDefinitionModel Create<T>(T SecurityRole, StandardUserRoleEnum[] StandardUserRoles, string Description = "")
            where T : struct, IConvertible
        {
            return Create(SecurityRole, StandardUserRoles, new T[] { GetSecurityRoleCategory(SecurityRole) }, new T[] { }, Description, false);
        }

        /// <summary>
        /// This method creates an ISecurityRoleDefinitionModel
        /// </summary>
        /// <param name="SecurityRole">
        /// This Parameter sets the SecurityRoleToken. In this case:
        ///    - all characters before the first '_' are the Category,
        ///    - all characters from the first '_' are the Role in the category
        /// </param>
        /// <param name="StandardUserRoles">
        /// This Parameter sets the StandardUserRoleTokens.
        ///    If the a user to whom a SecurityRole is asigned has one of these StandardUserRoles,
        ///    this SecurityRole will be used to build the jwt-Token
        /// </param>
        /// <param name="ContainedSecurityRoles">
        /// This Parameter sets the ContainedSecurityRoles.
        ///    If the a user to whom ContainedSecurityRoles is asigned has one ant the ContainedSecurityRoles has 
        ///    this SecurityRole this SecurityRole will be used to build the jwt-Token
        /// </param>
        /// <param name="Description">
        /// This Parameter sets the Description.
        /// </param> 
        public static IdmSecurityRoleDefinitionModel Create<T>(T SecurityRole, StandardUserRoleEnum[] StandardUserRoles, T[] ContainedSecurityRoles, string Description = "")
            where T : struct, IConvertible
        {
            return Create(SecurityRole, StandardUserRoles, new T[] { GetSecurityRoleCategory(SecurityRole) }, ContainedSecurityRoles, Description, false);
        }

        /// <summary>
        /// This method creates an ISecurityRoleDefinitionModel
        /// </summary>
        /// <param name="SecurityRole">
        /// This Parameter sets the SecurityRoleToken. In this case:
        ///    - all characters before the first '_' are the Category,
        ///    - all characters from the first '_' are the Role in the category
        /// </param>
        /// <param name="StandardUserRoles">
        /// This Parameter sets the StandardUserRoleTokens.
        ///    If the a user to whom a SecurityRole is asigned has one of these StandardUserRoles,
        ///    this SecurityRole will be used to build the jwt-Token
        /// </param>
        /// <param name="ContainedSecurityRoles">
        /// This Parameter sets the ContainedSecurityRoles.
        ///    If the a user to whom ContainedSecurityRoles is asigned has one ant the ContainedSecurityRoles has 
        ///    this SecurityRole this SecurityRole will be used to build the jwt-Token
        /// </param>
        /// <param name="IsRestriction">
        ///    If the user has this roll he is de-authenticated
        /// </param>
        /// <param name="Description">
        /// This Parameter sets the Description.
        /// </param> 
        public static IdmSecurityRoleDefinitionModel Create<T>(T SecurityRole, StandardUserRoleEnum[] StandardUserRoles, T[] SecurityRoleCategories, T[] ContainedSecurityRoles, string Description = "", bool IsRestriction = false)
            where T : struct, IConvertible
        {
            // This overload takes the categories as given and derives none from the token.
            IdmSecurityRoleDefinitionModel model = new IdmSecurityRoleDefinitionModel();
            // The token is the literal's name, and IsInRole compares it ignoring case.
            model.SecurityRoleToken = SecurityRole.ToString();
            model.Description = Description;
            model.IsRestriction = IsRestriction;

            {
                List<string> roles = new List<string>();
                foreach (StandardUserRoleEnum role in StandardUserRoles)
                {
                    roles.Add(role.ToString());
                }
                model.StandardUserRoleTokens = roles.ToArray();
            }

            {

                List<string> roles = new List<string>();
                foreach (T category in SecurityRoleCategories)
                {
                    roles.Add(category.ToString());
                }
                model.SecurityRoleCategories = roles.ToArray();
            }

            {
                List<string> roles = new List<string>();
                foreach (T role in ContainedSecurityRoles)
                {
                    roles.Add(role.ToString());
                }
                model.ContainedSecurityRoles = roles.ToArray();
            }
            return model;
        }

        /// <summary>
        /// This method accepts one enum-Literal and splits the string-Representewation as 
        /// SecurityRoleCategory_SecurityRole. The SecurityRoleCategory will be parsed and 
        /// returned. If the SecurityRoleCategory-substring of the role does not exist as
        /// a enum-Literal, the whole role is returned.
        /// </summary>
        private static T GetSecurityRoleCategory<T>(T role)
        {
            // The part before the first '_' is taken. For a literal Admin_Users this is "Admin". A
            // name without '_' is its own category.
            string categoryName = role.ToString().Split(new[] { '_' })[0];

            // The string lookup is case-sensitive and throws when T is not an enum. An unknown
            // prefix makes the role its own category.
            if (!Enum.IsDefined(typeof(T), categoryName)) return role;

            return (T)Enum.Parse(typeof(T), categoryName);
        }

        /// <summary>
        /// Called again on every IsUserInRole and IsUserInRoleCategory check that has no direct
        /// match.
        /// </summary>
        public abstract IdmSecurityRoleDefinitionModel[] GetAllSecurityRoleModels();

        private bool IsInRole(UserProfileModel userProfileModel, string role)
        {
            // A missing profile or role list means the user holds no roles.
            if (userProfileModel?.SecurityRoles == null) return false;

            return userProfileModel.SecurityRoles.Any(s => s.SecurityRoleToken.Equals(role, StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
