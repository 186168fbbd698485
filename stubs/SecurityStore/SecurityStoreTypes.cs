// STAND-IN: the central security store's client types (SecuritySQLSentryCommon, DocArchive_Common),
// written from what the portal calls. See SecurityStore.cs for the calls themselves.
using System;

namespace DocArchive_Common
{
    /// <summary>Result of every store call: 70000 is success.</summary>
    public class Aperta_Errors
    {
        public const int Success = 70000;
        public const int WrongUserOrPassword = 70001;
        public const int NoApplication = 70002;
        public const int UnknownUser = 70003;
        public const int WrongAnswer = 70004;
        public const int PasswordRules = 70005;
        public const int NoToken = 70006;
        public const int PasswordUsedBefore = 70048;
        public const int NoRecord = 70051;

        public Aperta_Errors()
        {
            ErrorCode = Success;
            ErrorMessage = "";
        }

        public Aperta_Errors(int argCode, string argMessage)
        {
            ErrorCode = argCode;
            ErrorMessage = argMessage;
        }

        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}

namespace SecuritySQLSentryCommon
{
    /// <summary>One application's roles and restrictions under a sign-on token.</summary>
    public class TokenRecord
    {
        public Guid TokenInformation;
        public string Applications = "";
        public string Roles = "";
        public string UserName = "";
        public string SessionId = "";
        public string Restrictions = "";
    }

    public class Secure
    {
        public class TempMembershipUser
        {
            public string UserName;
            public DateTime LastLoginDate;
        }

        public class MerchantCaptureAccount
        {
        }
    }

    public class Constants
    {
        public class AvailableRolesPermissions
        {
            /// <summary>The application's default role from the store, or "" when it has none.</summary>
            public static string GetDefaultRole(string argApplication)
            {
                return ApertaSecurityInformation.StoreFile.Read(doc => ApertaSecurityInformation.StoreFile.DefaultRole(doc, argApplication));
            }
        }
    }
}
