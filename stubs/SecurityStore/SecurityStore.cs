// STAND-IN: replaces the central security store and its client library (the maker's own, not to be
// had here). It keeps users, applications, password rules and sign-on tokens in SecurityStore.xml in
// the run folder (StandInRunFolder appSetting), a copy of the tracked seed file laid out by the
// start command; every call reads and writes that copy, so all sites of one server share it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using AidpsBaseFlags;
using DocArchive_Common;
using SecuritySQLSentryCommon;

namespace ApertaSecurityInformation
{
    public class ApertaSecuritySQLSentry
    {
        public class ApplicationDetails
        {
            public string ApplicationName { get; set; }
        }

        public class PasswordRequirements
        {
            public int MinimumLength { get; set; }
            public int MinimumDigits { get; set; }
            public int MinimumUpperCase { get; set; }
            public int PasswordHistory { get; set; }
            public string Description { get; set; }
        }
    }

    /// <summary>Reads and writes the store's data file under one lock shared by the whole process.</summary>
    public static class StoreFile
    {
        private static readonly Mutex ovMutex = new Mutex(false, "SecurityStoreStandIn");

        public static string FilePath
        {
            get { return Path.Combine(Torranor.Utilities.RunFolder.Path, "SecurityStore.xml"); }
        }

        public static T Read<T>(Func<XElement, T> argAction)
        {
            return Use(argAction, false);
        }

        public static T Write<T>(Func<XElement, T> argAction)
        {
            return Use(argAction, true);
        }

        private static T Use<T>(Func<XElement, T> argAction, bool argSave)
        {
            ovMutex.WaitOne();
            try
            {
                XDocument doc = XDocument.Load(FilePath);
                T result = argAction(doc.Root);
                if (argSave)
                    doc.Save(FilePath);
                return result;
            }
            finally
            {
                ovMutex.ReleaseMutex();
            }
        }

        public static string Hash(string argText)
        {
            using (SHA256 sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(argText)).Select(b => b.ToString("x2")));
        }

        public static XElement FindUser(XElement argRoot, string argUserName)
        {
            return argRoot.Elements("User").FirstOrDefault(u => string.Equals((string)u.Attribute("Name"), argUserName, StringComparison.OrdinalIgnoreCase));
        }

        public static string DefaultRole(XElement argRoot, string argApplication)
        {
            XElement app = argRoot.Elements("Application").FirstOrDefault(a => string.Equals((string)a.Attribute("Name"), argApplication, StringComparison.OrdinalIgnoreCase));
            return app == null ? "" : (string)app.Attribute("DefaultRole") ?? "";
        }

        public static bool PasswordMatches(XElement argUser, string argPassword)
        {
            return argUser != null && (string)argUser.Attribute("Password") == Hash(argPassword ?? "");
        }

        /// <summary>The user's site, origin and work sources as the restriction record.</summary>
        public static WebAidpsRestrictionData Restriction(XElement argUser, string argCentral)
        {
            WebAidpsRestrictionData w = new WebAidpsRestrictionData((int?)argUser.Attribute("Site") ?? 0, (int?)argUser.Attribute("Origin") ?? 0);
            string sources = (string)argUser.Attribute("WorkSources") ?? "";
            w.Worksources.AddRange(sources.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
            w.CentralSite = argCentral != null && w.SiteID.ToString() == argCentral;
            return w;
        }

        public static IEnumerable<XElement> Grants(XElement argUser)
        {
            return argUser.Elements("Grant");
        }

        /// <summary>The grant's roles; the application's default role when the grant names none.</summary>
        public static string Roles(XElement argRoot, XElement argGrant)
        {
            string roles = (string)argGrant.Attribute("Roles") ?? "";
            return roles.Length > 0 ? roles : DefaultRole(argRoot, (string)argGrant.Attribute("Application"));
        }

        public static ApertaSecuritySQLSentry.PasswordRequirements Requirements(XElement argRoot)
        {
            XElement rules = argRoot.Element("PasswordRules");
            ApertaSecuritySQLSentry.PasswordRequirements r = new ApertaSecuritySQLSentry.PasswordRequirements
            {
                MinimumLength = (int?)rules.Attribute("MinimumLength") ?? 0,
                MinimumDigits = (int?)rules.Attribute("MinimumDigits") ?? 0,
                MinimumUpperCase = (int?)rules.Attribute("MinimumUpperCase") ?? 0,
                PasswordHistory = (int?)rules.Attribute("PasswordHistory") ?? 0
            };
            r.Description = string.Format("At least {0} characters, with at least {1} digit(s) and {2} upper-case letter(s); none of your last {3} passwords.",
                r.MinimumLength, r.MinimumDigits, r.MinimumUpperCase, r.PasswordHistory);
            return r;
        }

        /// <summary>Sets a new password, keeping the earlier ones for the history rule.</summary>
        public static void SetPassword(XElement argUser, string argPassword, int argHistory)
        {
            argUser.AddFirst(new XElement("UsedPassword", (string)argUser.Attribute("Password")));
            foreach (XElement old in argUser.Elements("UsedPassword").Skip(Math.Max(argHistory - 1, 0)).ToList())
                old.Remove();
            argUser.SetAttributeValue("Password", Hash(argPassword));
        }

        public static XElement TokenElement(TokenRecord argRecord)
        {
            return new XElement("Token",
                new XAttribute("Id", argRecord.TokenInformation),
                new XAttribute("Application", argRecord.Applications ?? ""),
                new XAttribute("UserName", argRecord.UserName ?? ""),
                new XAttribute("SessionId", argRecord.SessionId ?? ""),
                new XAttribute("Roles", argRecord.Roles ?? ""),
                argRecord.Restrictions ?? "");
        }

        public static IEnumerable<XElement> Tokens(XElement argRoot, Guid argToken, string argApplication)
        {
            return ForTokenAndApplication(argRoot, "Token", "Id", argToken, argApplication);
        }

        public static IEnumerable<XElement> UserInfo(XElement argRoot, Guid argToken, string argApplication)
        {
            return ForTokenAndApplication(argRoot, "UserInfo", "Token", argToken, argApplication);
        }

        private static IEnumerable<XElement> ForTokenAndApplication(XElement argRoot, string argElement, string argTokenAttribute, Guid argToken, string argApplication)
        {
            return argRoot.Elements(argElement).Where(t => (string)t.Attribute(argTokenAttribute) == argToken.ToString()
                && string.Equals((string)t.Attribute("Application"), argApplication, StringComparison.OrdinalIgnoreCase));
        }

        public static ApertaSecuritySQLSentry.ApplicationDetails[] Details(IEnumerable<XElement> argGrants)
        {
            return argGrants.Select(g => new ApertaSecuritySQLSentry.ApplicationDetails { ApplicationName = (string)g.Attribute("Application") }).ToArray();
        }
    }

    public static class ASIUser
    {
        private static Aperta_Errors Ok()
        {
            return new Aperta_Errors();
        }

        private static Aperta_Errors WrongCredentials()
        {
            return new Aperta_Errors(Aperta_Errors.WrongUserOrPassword, "User not found. Please enter a valid user name and password");
        }

        /// <summary>
        /// Checks the password, grants each of the user's applications that argAppList holds and
        /// stores one token record per granted application under one new token.
        /// </summary>
        public static Aperta_Errors ASIVerifyUserGroupAppsWithTokens(string argUserName, string argPassword, string argCentral,
            List<string> argAppList, string argSession, ref bool argGotSite, ref string argLastLogin, ref string argToken,
            ref string argFloating, out ApertaSecuritySQLSentry.ApplicationDetails[] argApplicationDetails,
            out string argApplications, out int argSite, out int argOrigin, out bool argResetPasswordCheck)
        {
            argApplicationDetails = new ApertaSecuritySQLSentry.ApplicationDetails[0];
            argApplications = "";
            argSite = 0;
            argOrigin = 0;
            argResetPasswordCheck = false;
            string lastLogin = argLastLogin, token = argToken, floating = argFloating;
            bool gotSite = argGotSite;
            ApertaSecuritySQLSentry.ApplicationDetails[] details = argApplicationDetails;
            string applications = "";
            int site = 0, origin = 0;
            Aperta_Errors result = StoreFile.Write(root =>
            {
                XElement user = StoreFile.FindUser(root, argUserName);
                if (!StoreFile.PasswordMatches(user, argPassword))
                    return WrongCredentials();
                List<XElement> grants = StoreFile.Grants(user)
                    .Where(g => argAppList.Contains(((string)g.Attribute("Application")).ToUpper())).ToList();
                if (grants.Count == 0)
                    return new Aperta_Errors(Aperta_Errors.NoApplication, "The user holds no application of this portal");

                WebAidpsRestrictionData w = StoreFile.Restriction(user, argCentral);
                AidpsASDDisplayInfo idi = new AidpsASDDisplayInfo { ASDInfo = w };
                Guid g0 = Guid.NewGuid();
                foreach (XElement grant in grants)
                {
                    string roles = StoreFile.Roles(root, grant);
                    root.Add(StoreFile.TokenElement(new TokenRecord
                    {
                        TokenInformation = g0,
                        Applications = (string)grant.Attribute("Application"),
                        Roles = roles,
                        UserName = (string)user.Attribute("Name"),
                        SessionId = argSession,
                        Restrictions = XmlSerializerHelper.ToXML(idi)
                    }));
                    if (roles.Split(',').Contains("FLOATING SITE"))
                        floating = "1";
                }
                token = g0.ToString();
                details = StoreFile.Details(grants);
                applications = string.Join(",", details.Select(d => d.ApplicationName));
                site = w.SiteID;
                origin = w.Origin;
                gotSite = site > 0;
                DateTime? previous = (DateTime?)user.Attribute("LastLogin");
                lastLogin = previous.HasValue ? previous.Value.ToShortDateString() + " - " + previous.Value.ToShortTimeString() : "";
                user.SetAttributeValue("LastLogin", DateTime.Now);
                return Ok();
            });
            if (result.ErrorCode == Aperta_Errors.Success)
            {
                argApplicationDetails = details;
                argApplications = applications;
                argSite = site;
                argOrigin = origin;
                argResetPasswordCheck = true;
                argGotSite = gotSite;
                argLastLogin = lastLogin;
                argToken = token;
                argFloating = floating;
            }
            return result;
        }

        public static Aperta_Errors ASIGetApplicationsForUser(string argUserName, out ApertaSecuritySQLSentry.ApplicationDetails[] argApplicationDetails)
        {
            ApertaSecuritySQLSentry.ApplicationDetails[] details = new ApertaSecuritySQLSentry.ApplicationDetails[0];
            Aperta_Errors result = StoreFile.Read(root =>
            {
                XElement user = StoreFile.FindUser(root, argUserName);
                if (user == null)
                    return new Aperta_Errors(Aperta_Errors.UnknownUser, "Unknown user");
                details = StoreFile.Details(StoreFile.Grants(user));
                return Ok();
            });
            argApplicationDetails = details;
            return result;
        }

        /// <summary>Single sign-on: no password. Returns the roles and stores the restriction record under a new token.</summary>
        public static Aperta_Errors ASIValidateUserFromSSOEX(string argUserName, string argDefaultRole, string argApplication, out string argRoles, out Guid argToken)
        {
            return VerifyForApplication(argUserName, null, argApplication, out argRoles, out argToken);
        }

        public static Aperta_Errors ASIVerifyUserEx(string argUserName, string argPassword, string argDefaultRole, string argApplication, out string argRoles, out Guid argToken)
        {
            return VerifyForApplication(argUserName, argPassword ?? "", argApplication, out argRoles, out argToken);
        }

        private static Aperta_Errors VerifyForApplication(string argUserName, string argPassword, string argApplication, out string argRoles, out Guid argToken)
        {
            string roles = "";
            Guid token = Guid.Empty;
            Aperta_Errors result = StoreFile.Write(root =>
            {
                XElement user = StoreFile.FindUser(root, argUserName);
                if (user == null || (argPassword != null && !StoreFile.PasswordMatches(user, argPassword)))
                    return WrongCredentials();
                XElement grant = StoreFile.Grants(user).FirstOrDefault(g => string.Equals((string)g.Attribute("Application"), argApplication, StringComparison.OrdinalIgnoreCase));
                if (grant == null)
                    return new Aperta_Errors(Aperta_Errors.NoApplication, "The user does not hold " + argApplication);
                roles = StoreFile.Roles(root, grant);
                token = Guid.NewGuid();
                root.Add(new XElement("UserInfo", new XAttribute("Token", token), new XAttribute("Application", argApplication),
                    XmlSerializerHelper.ToXML(StoreFile.Restriction(user, null))));
                return Ok();
            });
            argRoles = result.ErrorCode == Aperta_Errors.Success ? roles : result.ErrorMessage;
            argToken = token;
            return result;
        }

        /// <summary>The restriction XML stored for the token and application; 70051 when there is none.</summary>
        public static Aperta_Errors ASIGetUserInfo(Guid argToken, string argApplication, out string argXml)
        {
            string xml = "";
            Aperta_Errors result = StoreFile.Read(root =>
            {
                XElement info = StoreFile.UserInfo(root, argToken, argApplication).FirstOrDefault();
                if (info == null)
                    return new Aperta_Errors(Aperta_Errors.NoRecord, "No stored record");
                xml = info.Value;
                return Ok();
            });
            argXml = xml;
            return result;
        }

        public static Aperta_Errors ASIClearUserInfo(Guid argToken, string argApplication)
        {
            return StoreFile.Write(root =>
            {
                StoreFile.UserInfo(root, argToken, argApplication).Remove();
                return Ok();
            });
        }

        public static Aperta_Errors ASIGetUserLogInfomation(string argUserName, out string argXml, string argApplication)
        {
            string xml = "";
            Aperta_Errors result = StoreFile.Read(root =>
            {
                XElement user = StoreFile.FindUser(root, argUserName);
                if (user == null)
                    return new Aperta_Errors(Aperta_Errors.UnknownUser, "Unknown user");
                DateTime? last = (DateTime?)user.Attribute("LastLogin");
                if (last.HasValue)
                    xml = XmlSerializerHelper.ToXML(new Secure.TempMembershipUser { UserName = (string)user.Attribute("Name"), LastLoginDate = last.Value });
                return Ok();
            });
            argXml = xml;
            return result;
        }

        public static Aperta_Errors ASIGetPasswordRequirements(out ApertaSecuritySQLSentry.PasswordRequirements argRequirements)
        {
            argRequirements = StoreFile.Read(StoreFile.Requirements);
            return Ok();
        }

        /// <summary>Checks the old password and the rules; 70048 when the new one is among the recent ones.</summary>
        public static Aperta_Errors ASIChangeUserPassword(string argUserName, string argOldPassword, string argNewPassword)
        {
            return StoreFile.Write(root =>
            {
                XElement user = StoreFile.FindUser(root, argUserName);
                if (!StoreFile.PasswordMatches(user, argOldPassword))
                    return WrongCredentials();
                ApertaSecuritySQLSentry.PasswordRequirements rules = StoreFile.Requirements(root);
                string newPassword = argNewPassword ?? "";
                if (newPassword.Length < rules.MinimumLength || newPassword.Count(char.IsDigit) < rules.MinimumDigits
                    || newPassword.Count(char.IsUpper) < rules.MinimumUpperCase)
                    return new Aperta_Errors(Aperta_Errors.PasswordRules, rules.Description);
                string hash = StoreFile.Hash(newPassword);
                if ((string)user.Attribute("Password") == hash || user.Elements("UsedPassword").Any(p => p.Value == hash))
                    return new Aperta_Errors(Aperta_Errors.PasswordUsedBefore, "Password used before");
                StoreFile.SetPassword(user, newPassword, rules.PasswordHistory);
                user.SetAttributeValue("ResetRequired", "0");
                return Ok();
            });
        }

        public static Aperta_Errors ASIResetPasswordRequired(string argUserName, out bool argRequired)
        {
            bool required = false;
            Aperta_Errors result = StoreFile.Read(root =>
            {
                XElement user = StoreFile.FindUser(root, argUserName);
                if (user == null)
                    return new Aperta_Errors(Aperta_Errors.UnknownUser, "Unknown user");
                required = (string)user.Attribute("ResetRequired") == "1";
                return Ok();
            });
            argRequired = required;
            return result;
        }

        public static Aperta_Errors ASIGetSecurityQuestion(string argUserName, out string argQuestion)
        {
            string question = "";
            Aperta_Errors result = StoreFile.Read(root =>
            {
                XElement user = StoreFile.FindUser(root, argUserName);
                if (user == null || string.IsNullOrEmpty((string)user.Attribute("Question")))
                    return new Aperta_Errors(Aperta_Errors.UnknownUser, "No security question is held for this user");
                question = (string)user.Attribute("Question");
                return Ok();
            });
            argQuestion = question;
            return result;
        }

        /// <summary>
        /// Checks the answer (case-insensitive), issues a new password and flags the user for a
        /// reset. With no mail server here, the new password is appended to outbox.txt in the run folder.
        /// </summary>
        public static Aperta_Errors ASIResetUserPassword(string argUserName, string argAnswer)
        {
            string issued = null;
            string name = null;
            Aperta_Errors result = StoreFile.Write(root =>
            {
                XElement user = StoreFile.FindUser(root, argUserName);
                if (user == null || (string)user.Attribute("Answer") != StoreFile.Hash((argAnswer ?? "").Trim().ToLowerInvariant()))
                    return new Aperta_Errors(Aperta_Errors.WrongAnswer, "The answer does not match");
                byte[] random = new byte[6];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    rng.GetBytes(random);
                issued = "Rp" + string.Concat(random.Select(b => (b % 10).ToString())) + "x";
                StoreFile.SetPassword(user, issued, StoreFile.Requirements(root).PasswordHistory);
                user.SetAttributeValue("ResetRequired", "1");
                name = (string)user.Attribute("Name");
                return Ok();
            });
            if (issued != null)
                File.AppendAllText(Path.Combine(Torranor.Utilities.RunFolder.Path, "outbox.txt"),
                    string.Format("{0:s} To: {1} New password: {2}{3}", DateTime.Now, name, issued, Environment.NewLine));
            return result;
        }
    }

    public static class ASIUserInformation
    {
        /// <summary>Stores the records, replacing any held for the same token and application.</summary>
        public static Aperta_Errors AddRolesForToken(List<TokenRecord> argRecords)
        {
            return StoreFile.Write(root =>
            {
                foreach (TokenRecord record in argRecords)
                {
                    StoreFile.Tokens(root, record.TokenInformation, record.Applications).Remove();
                    root.Add(StoreFile.TokenElement(record));
                }
                return new Aperta_Errors();
            });
        }

        /// <summary>Fills the record found by TokenInformation and Applications (case-insensitive).</summary>
        public static Aperta_Errors RetrieveToken(ref TokenRecord argRecord)
        {
            TokenRecord record = argRecord;
            Aperta_Errors result = StoreFile.Read(root =>
            {
                XElement found = StoreFile.Tokens(root, record.TokenInformation, record.Applications).FirstOrDefault();
                if (found == null)
                    return new Aperta_Errors(Aperta_Errors.NoToken, "No token record for " + record.Applications);
                record.Applications = (string)found.Attribute("Application");
                record.UserName = (string)found.Attribute("UserName");
                record.SessionId = (string)found.Attribute("SessionId");
                record.Roles = (string)found.Attribute("Roles");
                record.Restrictions = found.Value;
                return new Aperta_Errors();
            });
            return result;
        }

        public static Aperta_Errors DeleteToken(string argToken)
        {
            return StoreFile.Write(root =>
            {
                root.Elements("Token").Where(t => (string)t.Attribute("Id") == argToken).Remove();
                root.Elements("UserInfo").Where(t => (string)t.Attribute("Token") == argToken).Remove();
                return new Aperta_Errors();
            });
        }
    }
}
