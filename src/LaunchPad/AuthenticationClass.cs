/*
 * Signs users in for the launch pad and records what each may use, against one of two back ends
 * picked by the UseASDSignOn app setting: the security store reached through
 * ApertaSecurityInformation, or the Guardian web service reached through AidpsWebServiceAPI.
 * Password and single sign-on requests each pass through a public method that picks the route, and
 * then through a private method that checks the user application by application. Each accepted
 * application becomes a token record with roles, user name, session id and a serialized
 * display-info XML of site, origin and restrictions. All of a sign-on's records share one new
 * Guid, which is returned as the token. The records are collected in a list field that every
 * validation clears first, and on the routes that save them they are passed to AddRolesForToken.
 * SetSite later reloads the saved records named in a forms-authentication ticket, changes their
 * site and saves them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using System.Configuration;
using System.Data.SqlTypes;

namespace LaunchPad
{
    /// <summary>
    /// The token-record list is the only instance state, and each validation clears it before use.
    /// Two calls running at once on one instance would share the same list.
    /// </summary>
    public class AuthenticationClass
    {
        /// <summary>
        /// Records built by the latest validation, one for each application granted. ValidateUser's
        /// Guardian route and ValidateUserSSO pass this list to AddRolesForToken to store it.
        /// </summary>
        private List<SecuritySQLSentryCommon.TokenRecord> ovApplicationList;
        public AuthenticationClass()
        {
            ovApplicationList = new List<SecuritySQLSentryCommon.TokenRecord>();
        }
        /// <summary>
        /// Maps a Guardian display name to its short name. The key must match exactly, using the
        /// dictionary's default case-sensitive comparison. For example, "WEB CAPTURE" gives
        /// "apertaWC", while "Web Capture" or an unknown name comes back unchanged. A null name
        /// makes ContainsKey throw. The table is rebuilt on every call.
        /// </summary>
        private string RemoveGuardianApplications(string argGuardian)
        {
            Dictionary<string, string> AppAppList = new 
                Dictionary<string, string>();
            AppAppList.Add("WEB SUPERVISOR","apertaWS");
            AppAppList.Add("WEB ONLINE ENQUIRY","apertaWOE");
            AppAppList.Add("WEB DCB","apertaWDCB");
            AppAppList.Add("WEB DATA ENTRY","apertaWDE");
            AppAppList.Add ("WEB BALANCER","apertaWB");
            AppAppList.Add("WEB CAPTURE","apertaWC");
            AppAppList.Add("WEB SUSPENSE", "apertaWSS");
            AppAppList.Add ("EFT ADMIN", "apertaEFT");
            AppAppList.Add ("WEB REVIEW", "apertaWR");
            AppAppList.Add ("DOCUMENT ARCHIVE", "apertaDA");
            AppAppList.Add ("SV TELLER", "apertaSVWT");
            if(AppAppList.ContainsKey(argGuardian))
                return AppAppList[argGuardian];
            return argGuardian;
        }
        /// <summary>
        /// Looks up the display name for a short name over ten pairs. Unknown or differently cased
        /// values pass through unchanged.
        /// </summary>
        private string RestoreGuardianApplications(string argGuardian)
        {
            Dictionary<string, string> AppAppList = new
                Dictionary<string, string>();
            AppAppList.Add("apertaWS","WEB SUPERVISOR");
            AppAppList.Add("apertaWOE","WEB ONLINE ENQUIRY");
            AppAppList.Add("apertaWDCB","WEB DCB");
            AppAppList.Add("apertaWDE","WEB DATA ENTRY");
            AppAppList.Add("apertaWB","WEB BALANCER");
            AppAppList.Add("apertaWC","WEB CAPTURE");
            AppAppList.Add("apertaWSS", "WEB SUSPENSE");
            AppAppList.Add("apertaEFT", "EFT ADMIN");
            AppAppList.Add("apertaWR", "WEB REVIEW");
            AppAppList.Add("apertaDA", "DOCUMENT ARCHIVE");
            if (AppAppList.ContainsKey(argGuardian))
                return AppAppList[argGuardian];
            return argGuardian;
        }
        /// <summary>
        /// Reads the token's "apertaGLOBAL" info, deserializes it into restriction data, clears the
        /// stored copy and looks up site and origin names from the ids. The ASI error is returned.
        /// A code of 70051 is rewritten to 70000 with an empty display info, so callers go on as
        /// though the read had succeeded. Any other code leaves argDisplayInfo null.
        /// </summary>
        private DocArchive_Common.Aperta_Errors GetGlobalInfo(Guid argToken, out AidpsBaseFlags.AidpsASDDisplayInfo argDisplayInfo)
        {
            DocArchive_Common.Aperta_Errors toError;
            // Assigned first so the out value exists on every return path. On unhandled codes it
            // stays null.
            argDisplayInfo = null;
            string s;
            toError = ApertaSecurityInformation.ASIUser.ASIGetUserInfo(argToken, "apertaGLOBAL", out s);
            if (toError.ErrorCode == 70000)
            {
                // An empty string gives an empty display info, as a missing record (70051) does.
                argDisplayInfo = new AidpsBaseFlags.AidpsASDDisplayInfo();
                if (s.Length > 0)
                {
                    // Parsing happens before the clear. A parse exception therefore leaves the
                    // stored info in place and propagates to the caller.
                    AidpsBaseFlags.WebAidpsRestrictionData w = AidpsBaseFlags.XmlSerializerHelper.From<AidpsBaseFlags.WebAidpsRestrictionData>(s);
                    // The clear's result replaces toError. A failed clear is what the caller sees,
                    // even though argDisplayInfo has already been filled.
                    toError = ApertaSecurityInformation.ASIUser.ASIClearUserInfo(argToken, "apertaGLOBAL");
                    String SiteName;
                    String OriginName;
                    AidpsWebServiceAPI.GetSiteId(w.SiteID.ToString(), w.Origin.ToString(), out SiteName, out OriginName);
                    argDisplayInfo.ASDInfo = w;
                    argDisplayInfo.Infobase.OriginName = OriginName;
                    argDisplayInfo.Infobase.SiteName = SiteName;
                }
            }
            else if (toError.ErrorCode == 70051)
            {
                argDisplayInfo = new AidpsBaseFlags.AidpsASDDisplayInfo();
                // The error object is changed in place, so the caller reads it as success.
                toError.ErrorCode = 70000;
            }
            return toError;
        }
        /// <summary>
        /// Password check against the security store. It lists the user's applications and reads
        /// the last login. Then, for each application the caller asked for, it verifies the
        /// password, loads the global site info once and builds a token record with that
        /// application's restrictions. Returns true when at least one application was accepted.
        /// argApplications then holds the comma-joined names; otherwise it holds the error text.
        /// </summary>
        private Boolean ValidateApertaUser(string argUserName,
                string argPassword, List<string> argAppList,
            out string argApplications,out int argSite, out int argOrigin,out string argWorkSource, 
            out string argToken, out string argFloating,
            out string argLastLogin)
        {
            DocArchive_Common.Aperta_Errors toError;
            ApertaSecurityInformation.ApertaSecuritySQLSentry.ApplicationDetails[]
                ApplicationDetails;
            Boolean GotSite = false;
            string xmlString;
            Guid g;
            Guid toToken;
            AidpsBaseFlags.AidpsASDDisplayInfo idi = null;
            // Cleared so the list holds only this call's records.
            ovApplicationList.Clear();
            string ErrorMessage = "";
            argToken = "";
            argApplications = "";
            argSite = 0; 
            argOrigin = 0; 
            argWorkSource = "";
            argLastLogin = "";
            argFloating = "";
            toError = ApertaSecurityInformation.ASIUser.ASIGetApplicationsForUser(argUserName, out ApplicationDetails);
            // A 70000 result that lists no applications falls to the else branch, which returns
            // the ASI error message as the reason.
            if (toError.ErrorCode == 70000 && ApplicationDetails.Length > 0)
            {
       
                // The last-login lookup is best effort. Any exception is only traced, and
                // argLastLogin stays empty.
                try
                {
                    toError = ApertaSecurityInformation.ASIUser.ASIGetUserLogInfomation(argUserName, out xmlString,"");
                    if (toError.ErrorCode == 70000 && xmlString.Length > 0)
                    {
                        SecuritySQLSentryCommon.Secure.TempMembershipUser te = AidpsBaseFlags.XmlSerializerHelper.From<SecuritySQLSentryCommon.Secure.TempMembershipUser>(xmlString);
                        // Formatted with the server culture's short date and short time, joined by
                        // " - ".
                        argLastLogin = te.LastLoginDate.ToShortDateString() + " - " + te.LastLoginDate.ToShortTimeString();
                    }
                }
                catch (Exception exp)
                {
                    Trace.WriteLine("LaunchPad Error get Last log in ASDB " + exp.Message);
                }
                // One Guid serves the whole sign-on and is stamped on every record. The toToken
                // returned by each verify call is used only for the info reads and clears.
                g = Guid.NewGuid();
                argToken = g.ToString() ;
                foreach (ApertaSecurityInformation.ApertaSecuritySQLSentry.ApplicationDetails ad in ApplicationDetails)
                {
                    // The upper-cased application name must appear in argAppList exactly, so the
                    // caller's list must hold upper-case names. Applications not requested are
                    // skipped without a verify call.
                    if (argAppList.Contains(ad.ApplicationName.ToUpper()))
                    {
                        // The application's default role is passed in. ErrorMessage comes back as
                        // the roles text, which is stored on the record and checked for the
                        // floating-site flag.
                        toError = ApertaSecurityInformation.ASIUser.ASIVerifyUserEx(argUserName, argPassword,
                        SecuritySQLSentryCommon.Constants.AvailableRolesPermissions.GetDefaultRole (ad.ApplicationName),
                            ad.ApplicationName, out ErrorMessage, out toToken);
                        if (toError.ErrorCode == 70000)
                        {
                            // The global info is read with the first token that verifies. After
                            // that GotSite is true and idi is set, so the read is skipped and
                            // later applications reuse the same idi object.
                            if (!GotSite || idi == null)
                            {
                                toError = GetGlobalInfo(toToken, out idi);
                                if (toError.ErrorCode == 70000)
                                {
                                    // Site and origin come from the global info, not from any
                                    // per-application data.
                                    argSite = idi.ASDInfo.SiteID;
                                    argOrigin = idi.ASDInfo.Origin;
                                    GotSite = true;
                                    // A site id of zero or less marks the user as central. A
                                    // positive id is central only when its text equals
                                    // Global.ovCentral; for example, id 5 with ovCentral "5" is
                                    // central, but with ovCentral "05" it is not.
                                    if (idi.ASDInfo.SiteID > 0)
                                    {
                                        if (idi.ASDInfo.SiteID.ToString() == Global.ovCentral)
                                            idi.ASDInfo.CentralSite = true;
                                    }
                                    else
                                        idi.ASDInfo.CentralSite = true;
                                }
                                else
                                {
                                    // A failed global read ends validation, with its error text
                                    // returned in argApplications.
                                    argApplications = toError.ErrorMessage;
                                    return false;
                                }
                            }
                            SecuritySQLSentryCommon.TokenRecord t = new SecuritySQLSentryCommon.TokenRecord();
                            t.Applications = ad.ApplicationName;
                            t.TokenInformation = g;
                            t.Roles = ErrorMessage;
                            t.UserName = argUserName;
                            // Reads HttpContext.Current.Session directly, so a live ASP.NET
                            // request with session state is required.
                            t.SessionId = System.Web.HttpContext.Current.Session.SessionID;
                            
                            // The flag is set once, to "1", when any accepted application's roles
                            // text contains "FLOATING SITE". Later applications never clear it.
                            if (argFloating.Length == 0)
                                if (ErrorMessage.Contains("FLOATING SITE"))
                                    argFloating = "1";
                            // The application is added to argApplications before its restrictions
                            // are read. If that read fails, the else branch below replaces the
                            // whole list with the error text and the validation fails.
                            if (argApplications.Length == 0)
                                argApplications = ad.ApplicationName;
                            else
                                argApplications += "," + ad.ApplicationName;
                            toError = ApertaSecurityInformation.ASIUser.ASIGetUserInfo(toToken, ad.ApplicationName, out xmlString);
                            if (toError.ErrorCode == 70000 && xmlString.Length > 0)
                            {
                                // idi is shared across applications, so this overwrites the
                                // previous application's restrictions before the whole object is
                                // serialized. Earlier records keep the XML string already made
                                // from them.
                                idi.ApplicationRestrictions = xmlString;
                                toError = ApertaSecurityInformation.ASIUser.ASIClearUserInfo(toToken, ad.ApplicationName);
                                t.Restrictions = AidpsBaseFlags.XmlSerializerHelper.ToXML(idi);
                                ovApplicationList.Add(t);
                            }
                            else if (toError.ErrorCode == 70051)
                            {
                                idi.ApplicationRestrictions = "";
                                t.Restrictions = AidpsBaseFlags.XmlSerializerHelper.ToXML(idi);
                                ovApplicationList.Add(t);
                            }
                            else
                            {
                                argApplications = toError.ErrorMessage;
                                return false;
                            }
                        }
                        else
                        {
                            // A failed verify ends validation only when nothing has been accepted
                            // yet. After a first success, later failures are skipped and the loop
                            // goes on.
                            if (argApplications.Length == 0)
                            {
                                argApplications = toError.ErrorMessage;
                                return false;
                            }
                        }
                    }
                }

            }
            else 
            {
                if (argApplications.Length == 0)
                {
                    argApplications = toError.ErrorMessage;
                    return false;
                }
            }

            // Reached after the loop. A user whose applications are all outside argAppList gets
            // the generic not-found message.
            if (argApplications.Length > 0)
                return true;
            argApplications = "User not found. Please enter a valid user name and password";
            return false;
        }
        /// <summary>
        /// Hands the whole password check to one ASI call. The call receives the central site id,
        /// the wanted applications and the session id. It fills the token, last login, floating
        /// flag, site, origin, application list and reset-password flag. Success needs code 70000
        /// and at least one application detail. Otherwise argApplications is overwritten with the
        /// error message, replacing what the call returned. argWorkSource stays empty on this
        /// route.
        /// </summary>
        private Boolean ValidateApertaUserWithNoToken(string argUserName,
                string argPassword, List<string> argAppList, string argSession,
            out string argApplications, out int argSite, out int argOrigin, out string argWorkSource,
            out string argToken, out string argFloating,
            out string argLastLogin, out bool ResetPasswordCheck)
        {
            DocArchive_Common.Aperta_Errors toError;
            ApertaSecurityInformation.ApertaSecuritySQLSentry.ApplicationDetails[]
                ApplicationDetails;
            Boolean GotSite = false;
            // This method never adds to the list, and ValidateUser's ASD branch does not read it.
            ovApplicationList.Clear();
            argToken = "";
            argApplications = "";
            argSite = 0;
            argOrigin = 0; 
            argWorkSource = "";
            argLastLogin = "";
            argFloating = "";
            Global.WriteLine(">ASIVerifyGroupAppsWithTokens " + argUserName);
            toError = ApertaSecurityInformation.ASIUser.ASIVerifyUserGroupAppsWithTokens(
                argUserName, argPassword, Global.ovCentral, argAppList, argSession,
                ref GotSite, ref argLastLogin, ref argToken, ref argFloating,
                out ApplicationDetails, out argApplications, out argSite, out argOrigin,
                out ResetPasswordCheck);
            Global.WriteLine("ASIVerifyGroupAppsWithTokens> " + argUserName);
            // GotSite was passed by ref but is not read afterwards; only the code and the detail
            // count decide the result.
            if (toError.ErrorCode == 70000 && ApplicationDetails.Length > 0)
            {
                return true;
            }
            else
            {
                argApplications = toError.ErrorMessage;
                return false;
            }
        }
        /// <summary>
        /// Password check through the Guardian web service. Sign-on returns a comma-separated
        /// application list plus site, origin, work sources and the floating flag. Each application
        /// then has its roles fetched and gets a token record whose restriction data is built
        /// locally. Names are converted with RemoveGuardianApplications, both in the records and in
        /// argApplications. All records share a new Guid, returned as argToken. argAppList is not
        /// used on this route.
        /// </summary>
        private Boolean ValidateGuardianUser(string argUserName,
                string argPassword, List<string> argAppList,
            out string argApplications, out string argSite, out string argOrigin, out string argWorkSource
            , out string argToken, out string argFloating
            , out string argLastLogin)
        {
            string SignOnSiteName;
            argToken = "";
            ovApplicationList.Clear();
            argApplications = "";
            argSite = "";
            argOrigin = "";
            argWorkSource = "";
            argLastLogin = "";
            Trace.WriteLine("ValidateGuardianUser");
            if (AidpsWebServiceAPI.AidpsWs_SignOn(argUserName, argPassword,
                 out argApplications, out argSite, out argOrigin,out SignOnSiteName,
                out argWorkSource, out argFloating))
            {
                // Fetched once per sign-on and compared as text with each application's site id.
                string CentralSiteId = AidpsWebServiceAPI.GetCentralSiteId();
                Trace.WriteLine("AidpsWs_SignOn Ok");
                Guid g = Guid.NewGuid();
                argToken = g.ToString();
                if (argApplications.Length > 0)
                {
                    List<string> ApplicationList = new List<string>();
                    // Split on commas as is. Spaces around a name stay part of it and keep
                    // RemoveGuardianApplications from matching.
                    ApplicationList.AddRange(argApplications.Split(','));
                    // Emptied so it can be rebuilt from only the applications whose roles lookup
                    // succeeds.
                    argApplications = "";
                    foreach (string app in ApplicationList)
                    {
                        AidpsWebServiceAPI.AidpsPermissionsRecord r;
                        // An application whose roles lookup fails is dropped silently: it gets no
                        // record and is not listed.
                        if (AidpsWebServiceAPI.AidpsWs_SignOnRoles(argUserName, app, out r))
                        {
                            SecuritySQLSentryCommon.TokenRecord t = new SecuritySQLSentryCommon.TokenRecord();
                            t.TokenInformation = g;
                            t.Applications = RemoveGuardianApplications(app);
                            t.Roles = r.Roles;
                            t.UserName = argUserName;
                            t.SessionId = System.Web.HttpContext.Current.Session.SessionID;
                            AidpsBaseFlags.WebAidpsRestrictionData w = new AidpsBaseFlags.WebAidpsRestrictionData();
                            // An empty origin or site leaves the field at its initial value.
                            // Non-numeric text makes Convert.ToInt32 throw and ends the sign-on
                            // with an exception.
                            if (r.Origin.Length > 0)
                                w.Origin = Convert.ToInt32(r.Origin);
                            if (r.SiteId.Length > 0)
                            {
                                w.SiteID = Convert.ToInt32(r.SiteId);
                                // Central only when the texts are equal: "12" matches "12", but
                                // "012" does not. An empty site id is always treated as central.
                                if(r.SiteId==CentralSiteId)
                                 w.CentralSite = true;
                            }
                            else
                                w.CentralSite = true;
                            // Work sources come from sign-on, not from the role record, so every
                            // application gets the same list; for example, "3,7" gives [3, 7]. The
                            // list is created on first use and stays null when there are none.
                            if (argWorkSource.Length > 0)
                            {
                                string[] Sources = argWorkSource.Split(',');
                                foreach (string WorkSource in Sources)
                                {
                                    if (w.Worksources == null)
                                        w.Worksources = new List<int>();
                                    w.Worksources.Add(Convert.ToInt32(WorkSource));
                                }
                            }
                            String SiteName;String OriginName;
                            AidpsWebServiceAPI.GetSiteId(w.SiteID.ToString(), w.Origin.ToString(), out SiteName, out OriginName);
                            
                            AidpsBaseFlags.AidpsASDDisplayInfo idi = new 
                                    AidpsBaseFlags.AidpsASDDisplayInfo();
                            idi.ASDInfo = w;
                            // Queues become suspense data stored as the application restrictions;
                            // for example, "4,9" gives queues 4 and 9. A non-numeric entry makes
                            // int.Parse throw. With no queues the restrictions are left unset.
                            if (r.ListOfQueues.Length>0)
                            {
                                AidpsBaseFlags.SuspenseData ds = new AidpsBaseFlags.SuspenseData();
                                ds.Queues.AddRange(r.ListOfQueues.Split(',').Select(int.Parse));
                                idi.ApplicationRestrictions = AidpsBaseFlags.XmlSerializerHelper.ToXML(ds);
                            }
                            idi.Infobase.OriginName = OriginName;
                            idi.Infobase.SiteName = SiteName;
                            // The whole display info is serialized, so site, origin, work sources,
                            // queues and names travel as one XML string on the record.
                            t.Restrictions = AidpsBaseFlags.XmlSerializerHelper.ToXML(idi);
                            ovApplicationList.Add(t);
                            // Each name gets a trailing comma. The Remove below cuts from the last
                            // comma, so "apertaWC,apertaWR," becomes "apertaWC,apertaWR".
                            argApplications += RemoveGuardianApplications(app) + ",";
                        }
                    }
                    if (argApplications.Length > 0)
                        argApplications = argApplications.Remove(argApplications.LastIndexOf(','));
                }
                else
                {
                    // A sign-on that succeeds but lists no applications counts as a failed login.
                    Trace.WriteLine("User not found. Please enter a valid user name and password");
                    argApplications = "User not found. Please enter a valid user name and password";
                    return false;
                }
            }
            else
            {
                // Any message the web service placed in argApplications is kept. Only an empty one
                // is replaced by the generic text.
                if (argApplications.Length == 0)
                {
                    argApplications = "User not found. Please enter a valid user name and password";
                }
                return false;
            }
            // Reached with an empty list when sign-on listed applications but every roles lookup
            // failed.
            if (argApplications.Length > 0)
                return true;
            argApplications = "User not found. Please enter a valid user name and password";
            return false;
        }
        /// <summary>
        /// Fetches the stored security question. On a non-70000 code or an exception, argQuestion
        /// carries the error text instead and false is returned.
        /// </summary>
        private Boolean ApertaGetQuestion(string argUserName, out string argQuestion)
        {
            try
            {
                DocArchive_Common.Aperta_Errors toError = ApertaSecurityInformation.ASIUser.ASIGetSecurityQuestion(argUserName, out argQuestion);
                if (toError.ErrorCode == 70000)
                    return true;
                else
                {
                    argQuestion = toError.ErrorMessage;
                    return false;
                }
            }
            catch (Exception exp)
            {
                argQuestion = exp.Message;
                return false;
            }
        }
        /// <summary>
        /// Single sign-on counterpart of ValidateApertaUser. It takes no password, skips the global
        /// info read and never sets the floating flag. For each requested application it checks the
        /// user, then uses the restriction data read through the token to set site, origin and the
        /// record's display info. An application whose restriction read fails or is empty is still
        /// listed in argApplications but gets no token record.
        /// </summary>
        private Boolean ValidateApertaUserSSO(string argUserName,  List<string> argAppList,
            out string argApplications, out int argSite, out int argOrigin, out string argWorkSource,
            out string argFloating)
        {
            Guid toToken = new Guid();
            ApertaSecurityInformation.ApertaSecuritySQLSentry.ApplicationDetails[]
                ApplicationDetails;
            ovApplicationList.Clear();
            string ErrorMessage = "";
            argApplications = "";
            argSite = 0;
            argOrigin = 0; 
            argFloating = "";
            argWorkSource = "";
            DocArchive_Common.Aperta_Errors toError = 
                ApertaSecurityInformation.ASIUser.ASIGetApplicationsForUser(argUserName, out ApplicationDetails);
            if (toError.ErrorCode == 70000 && ApplicationDetails.Length > 0)
            {
                String UsersInformation;
                // One Guid is stamped on every record. The caller takes the token from the first
                // record, since none is returned from here.
                Guid g = Guid.NewGuid();
                
                foreach (ApertaSecurityInformation.ApertaSecuritySQLSentry.ApplicationDetails ad in ApplicationDetails)
                {
                    if (argAppList.Contains(ad.ApplicationName.ToUpper()))
                    {
                        toError = ApertaSecurityInformation.ASIUser.ASIValidateUserFromSSOEX(argUserName,
                        SecuritySQLSentryCommon.Constants.AvailableRolesPermissions.GetDefaultRole(ad.ApplicationName),
                            ad.ApplicationName, out ErrorMessage, out toToken);
                        if (toError.ErrorCode == 70000)
                        {
                            SecuritySQLSentryCommon.TokenRecord t = new SecuritySQLSentryCommon.TokenRecord();
                            t.Applications = ad.ApplicationName;
                            t.TokenInformation = g;
                            t.Roles = ErrorMessage;
                            t.UserName = argUserName;
                            t.SessionId = System.Web.HttpContext.Current.Session.SessionID;
                            if (argApplications.Length == 0)
                                argApplications = ad.ApplicationName;
                            else
                                argApplications += "," + ad.ApplicationName;
                            toError = ApertaSecurityInformation.ASIUser.ASIGetUserInfo(toToken, ad.ApplicationName, out UsersInformation);

                            if (toError.ErrorCode == 70000 && UsersInformation.Length > 0)
                            {
                                AidpsBaseFlags.WebAidpsRestrictionData w = AidpsBaseFlags.XmlSerializerHelper.From<AidpsBaseFlags.WebAidpsRestrictionData>(UsersInformation);
                                toError = ApertaSecurityInformation.ASIUser.ASIClearUserInfo(toToken, ad.ApplicationName);
                                String SiteName; String OriginName;
                                AidpsWebServiceAPI.GetSiteId(w.SiteID.ToString(), w.Origin.ToString(), out SiteName, out OriginName);
                                AidpsBaseFlags.AidpsASDDisplayInfo idi = new AidpsBaseFlags.AidpsASDDisplayInfo();
                                // Overwritten for each application, so the last application with
                                // restriction data sets the returned site and origin.
                                argSite = w.SiteID;
                                argOrigin = w.Origin;
                                idi.ASDInfo = w;
                                idi.Infobase.OriginName = OriginName;
                                idi.Infobase.SiteName = SiteName;
                                t.Restrictions = AidpsBaseFlags.XmlSerializerHelper.ToXML (idi);
                                ovApplicationList.Add(t);
                            }
                        }
                        else
                        {
                            // As on the password route, a failure after the first success is
                            // skipped.
                            if (argApplications.Length == 0)
                            {
                                argApplications = "User not found. Please enter a valid user name and password";
                                return false;
                            }
                        }
                    }
                }

            }
            else
            {
                if (argApplications.Length == 0)
                {
                    argApplications = "User not found. Please enter a valid user name and password";
                    return false;
                }
            }

            if (argApplications.Length > 0)
                return true;
            argApplications = "User not found. Please enter a valid user name and password";
            return false;
        }
        /// <summary>
        /// Public password entry point. A missing UseASDSignOn setting, or "1", uses the security
        /// store through ValidateApertaUserWithNoToken. Any other value uses the Guardian web
        /// service; its records are then saved with AddRolesForToken, the last sign-on is read and
        /// a sign-on stat is recorded. On success, site and origin names are looked up from the
        /// ids. Every out value is set before any return.
        /// </summary>
        public Boolean ValidateUser(string argUserName, string argPassWord, List<string> argAppList, 
            out string argApplications, out string argSiteId, out string argSiteName, out string argOriginId, out string argOriginName, 
            out string argToken,  out string argFloating
            , out string argLastLogin, out bool argResetPasswordCheck)
        {
            Boolean UseASD = true;
            Boolean Validated = false;
            argToken = "";
            ovApplicationList.Clear();
            argSiteId = "";
            argSiteName = "";
            argOriginId = "";
            argOriginName = "";
            argFloating = "";
            argLastLogin = "";
            argResetPasswordCheck = false;
            // A missing key keeps the default of true. Only the exact text "1" selects the
            // security store, so "0", "true" or " 1" all select the Guardian route.
            if (ConfigurationManager.AppSettings["UseASDSignOn"] != null)
                UseASD = (ConfigurationManager.AppSettings["UseASDSignOn"].ToString() == "1");
            if (UseASD)
            {
                int SiteId;
                int OriginId;
                string WorkSource;
                Validated = ValidateApertaUserWithNoToken(argUserName, argPassWord,
                    argAppList, HttpContext.Current.Session.SessionID,
                    out argApplications, out SiteId, out OriginId, out WorkSource, out argToken,
                    out argFloating,
                   out argLastLogin,  out argResetPasswordCheck);
                if (Validated )
                {
                    
                        // The security store returns int ids. They are turned into text to match
                        // the Guardian route's string ids.
                        argSiteId = SiteId.ToString();
                        argOriginId = OriginId.ToString();
                }
                else
                    return false;
            }
            else
            {
                string WorkSource;
                Validated = ValidateGuardianUser(argUserName, argPassWord,
                    argAppList, out argApplications, out argSiteId, out argOriginId, out WorkSource, out argToken,
                    out argFloating,
                   out argLastLogin);
                if (Validated)
                {
                    // Saving the records can still fail after a good password. The save error then
                    // becomes argApplications and the result is false.
                    DocArchive_Common.Aperta_Errors toError =
                        ApertaSecurityInformation.ASIUserInformation.AddRolesForToken(ovApplicationList);
                    if (toError.ErrorCode != 70000)
                    {
                        argApplications = toError.ErrorMessage;
                        Validated = false;
                    }
                    else
                    {
                        Global.WriteLine("Stats  " + argUserName,Torranor.Utilities.DebugLog.LoggerTypes.LogPerformance);
                        // The last sign-on is read before this sign-on's stat is recorded.
                        argLastLogin = AidpsWebServiceAPI.GetLastSignOn(argUserName);
                        Global.WriteLine("Stats  1 " + argUserName, Torranor.Utilities.DebugLog.LoggerTypes.LogPerformance);
                        AidpsWebServiceAPI.RecordSignOnStat(argUserName);
                        Global.WriteLine("Stats > " + argUserName, Torranor.Utilities.DebugLog.LoggerTypes.LogPerformance);
                    }
                }
                else
                    Validated = false;
            }
            // Names are looked up only on success. On a failed Guardian check, argSiteName and
            // argOriginName stay empty.
            if (Validated)
                AidpsWebServiceAPI.GetSiteId(argSiteId, argOriginId, out argSiteName, out argOriginName);
            
            return Validated;
        }
        /// <summary>
        /// Security questions come only from the security store. On the Guardian route, argQuestion
        /// is "N/A" and false is returned.
        /// </summary>
        public Boolean GetQuestions(string argUserName, out string argQuestion)
        {
            Boolean UseASD = true;
            Boolean Validated = false;
            if (ConfigurationManager.AppSettings["UseASDSignOn"] != null)
                UseASD = (ConfigurationManager.AppSettings["UseASDSignOn"].ToString() == "1");
            if (UseASD)
            {
                Validated = ApertaGetQuestion(argUserName, out argQuestion);
                return Validated;
            }
            else
                argQuestion = "N/A"; 
            return false;
        }

        /// <summary>
        /// Always goes to the security store, whatever UseASDSignOn says. An empty argErrorMessage
        /// comes with a true result.
        /// </summary>
        public Boolean ResetUserPassword(string argUserName, string argAnswer, out string argErrorMessage)
        {
            DocArchive_Common.Aperta_Errors toError = ApertaSecurityInformation.ASIUser.ASIResetUserPassword(argUserName, argAnswer);
            if (toError.ErrorCode == 70000)
            {
                argErrorMessage = "";
                return true;
            }
            argErrorMessage = toError.ErrorMessage;
            return false;

        }
        /// <summary>
        /// Asks the security store directly, whichever route UseASDSignOn selects, and returns the
        /// flag that the call fills.
        /// </summary>
        public Boolean ResetPasswordRequired(string argUserName)
        {
            Boolean ret;
            ApertaSecurityInformation.ASIUser.ASIResetPasswordRequired(argUserName,out ret);
            return ret;
        }
        /// <summary>
        /// Public single sign-on entry point, with the same route choice as ValidateUser. The store
        /// route builds records in ValidateApertaUserSSO. The Guardian route asks the web service
        /// whether the user exists, then builds one record for each application whose roles lookup
        /// succeeds; unlike the password route, it has no central-site or work-source handling.
        /// Afterwards the token comes from the first record, the records are saved, names are
        /// looked up and a sign-on stat is recorded on both routes.
        /// </summary>
        public Boolean ValidateUserSSO(string argUserName,  List<string> argAppList,
            out string argApplications, out string argSiteId, out string argSiteName, out string argOriginId, out string argOriginName,
            out string argToken, out string argFloating)
        {
            Boolean UseASD = true;
            Boolean Validated = false;
            int SiteId;
            int OriginId;
            string WorkSource;
            ovApplicationList.Clear();
            argSiteId = "";
            argSiteName = "";
            argOriginId = "";
            argOriginName = "";
            argApplications = "";
            argFloating = "";
            argToken = "";
            Trace.WriteLine("ValidateUserSSO ");
            if (ConfigurationManager.AppSettings["UseASDSignOn"] != null)
                UseASD = (ConfigurationManager.AppSettings["UseASDSignOn"].ToString() == "1");
            if (UseASD)
            {
                Trace.WriteLine("ValidateUserSSO:UseApertaDB ");
                Validated = ValidateApertaUserSSO(argUserName,  argAppList,
                    out argApplications, out SiteId, out OriginId, out WorkSource,
                    out argFloating);
                if (Validated)
                {
                    argSiteId = SiteId.ToString();
                    argOriginId = OriginId.ToString();
                }
                else
                    return false;
            }
            else
            {
                Trace.WriteLine("ValidateUserSSO:UseGuardian ");
                // The web service fills the application list, site, origin, site name, work
                // sources and floating flag. The work sources are not used further on this route.
                if (AidpsWebServiceAPI.AidpsWs_SSOUserExists(argUserName,
                    out argApplications, out argSiteId, out argOriginId, out argSiteName, out WorkSource, out argFloating))
                {
                    Guid g = Guid.NewGuid();
                    argToken = g.ToString();
                    // A known user with no applications fails, and argApplications stays empty
                    // with no message.
                    if (argApplications.Length > 0)
                    {
                        List<string> ApplicationList = new List<string>();
                        ApplicationList.AddRange(argApplications.Split(','));
                        argApplications = "";
                        foreach (string app in ApplicationList)
                        {
                            AidpsWebServiceAPI.AidpsPermissionsRecord r;
                            // As on the password route, an application whose roles lookup fails is
                            // dropped.
                            if (AidpsWebServiceAPI.AidpsWs_SignOnRoles(argUserName, app, out r))
                            {
                                SecuritySQLSentryCommon.TokenRecord t = new SecuritySQLSentryCommon.TokenRecord();
                                t.TokenInformation = g;
                                t.Applications = RemoveGuardianApplications(app);
                                t.Roles = r.Roles;
                                t.UserName = argUserName;
                                t.SessionId = System.Web.HttpContext.Current.Session.SessionID;
                                // The restriction data takes its site and origin from r, as on the
                                // password route.
                                AidpsBaseFlags.WebAidpsRestrictionData w = new AidpsBaseFlags.WebAidpsRestrictionData();
                                if (r.Origin.Length > 0)
                                    w.Origin = Convert.ToInt32(r.Origin);
                                if (r.SiteId.Length > 0)
                                    w.SiteID = Convert.ToInt32(r.SiteId);
                                String SiteName; String OriginName;
                                AidpsWebServiceAPI.GetSiteId(w.SiteID.ToString(), w.Origin.ToString(), out SiteName, out OriginName);

                                AidpsBaseFlags.AidpsASDDisplayInfo idi = new
                                        AidpsBaseFlags.AidpsASDDisplayInfo();
                                argSiteName = w.SiteID.ToString();
                                argOriginName = w.ToString();
                                idi.ASDInfo = w;
                                if (r.ListOfQueues.Length > 0)
                                {
                                    AidpsBaseFlags.SuspenseData ds = new AidpsBaseFlags.SuspenseData();
                                    ds.Queues.AddRange(r.ListOfQueues.Split(',').Select(int.Parse));
                                    idi.ApplicationRestrictions = AidpsBaseFlags.XmlSerializerHelper.ToXML(ds);
                                }
                                idi.Infobase.OriginName = OriginName;
                                idi.Infobase.SiteName = SiteName;
                                t.Restrictions = AidpsBaseFlags.XmlSerializerHelper.ToXML(idi);
                                ovApplicationList.Add(t);
                                argApplications += RemoveGuardianApplications(app) + ",";
                            }
                        }
                        // Trims the trailing comma left by the loop.
                        if (argApplications.Length > 0)
                            argApplications = argApplications.Remove(argApplications.LastIndexOf(','));
                    }
                    else
                    {
                        Trace.WriteLine("ValidateUserSSO:SSOUserNoRoles ");
                        return false;
                    }

                }
                else
                {
                    Trace.WriteLine("ValidateUserSSO:SSOUserNOTExists ");

                    return false;
                }
            }
            // The records built on either route are saved under the token handed back for the ticket.
            if (ovApplicationList.Count > 0)
            {
                // On the store route this is the only place argToken gets a value. With no records
                // it stays empty.
                argToken = ovApplicationList[0].TokenInformation.ToString();
                ApertaSecurityInformation.ASIUserInformation.AddRolesForToken(ovApplicationList);
            }
            // Sets the returned site and origin names from the ids on both routes, after any
            // values assigned inside the loop.
            AidpsWebServiceAPI.GetSiteId(argSiteId, argOriginId, out argSiteName, out argOriginName);
            // Here the stat is recorded on both routes, whereas ValidateUser records it only on
            // the Guardian route.
            AidpsWebServiceAPI.RecordSignOnStat(argUserName);
            return true;
        }


        /// <summary>
        /// Uses Int32.TryParse and falls back to argDefault for null, empty, non-numeric or
        /// out-of-range text. For example, "42" gives 42, while "4x" or "3000000000" gives
        /// argDefault.
        /// </summary>
        public int StrToIntDef(string s,int argDefault)
        {
            int Ret;
            if (Int32.TryParse(s, out Ret))
                return Ret;
            return argDefault;
        }
        /// <summary>
        /// Sets the site id and site name on every stored token record that belongs to the ticket
        /// in the forms-authentication cookie, then saves those records again. A null cookie does
        /// nothing and returns true; otherwise the result tells whether the records were saved.
        /// </summary>
        public static Boolean SetSite(HttpCookie AuthCookie,int Site,string SiteName)
        {
            if (AuthCookie!=null)
            {
                SetUpRoles.SetUpRoles.TicketUserData TD;
                String cookieValue = AuthCookie.Value;
                System.Web.Security.FormsAuthenticationTicket authTicket = System.Web.Security.FormsAuthentication.Decrypt(cookieValue);
                // The ticket's user data carries the token id and a '|'-separated application
                // list. Names are upper-cased for the lookup, so "apertaWC|apertaWR" becomes
                // "APERTAWC" and "APERTAWR".
                TD = SetUpRoles.SetUpRoles.TicketDataHelper.DeserialiseData(authTicket.UserData);
                List<string> ApplicationList = new List<string>();
                ApplicationList.AddRange(TD.Applications.ToUpper().Split('|'));
                List<SecuritySQLSentryCommon.TokenRecord> ovTokenInformation = new List<SecuritySQLSentryCommon.TokenRecord>();
                foreach (string app in ApplicationList)
                {
                    SecuritySQLSentryCommon.TokenRecord t = new SecuritySQLSentryCommon.TokenRecord();
                    // Each lookup key is the ticket's token id plus one application name. new Guid
                    // throws if TokenId is not a valid Guid string.
                    t.TokenInformation = new Guid (TD.TokenId);
                    t.Applications = app;
                    DocArchive_Common.Aperta_Errors toError;
                    // Applications whose stored record cannot be retrieved are skipped, so only
                    // the records found are updated and saved.
                    toError = ApertaSecurityInformation.ASIUserInformation.RetrieveToken(ref t);
                    if (toError.ErrorCode == 70000)
                    {
                        AidpsBaseFlags.AidpsASDDisplayInfo idi = AidpsBaseFlags.XmlSerializerHelper.From<AidpsBaseFlags.AidpsASDDisplayInfo>(t.Restrictions);
                        // Only the site id and site name change. Origin, CentralSite and the
                        // application restrictions stay as stored.
                        idi.ASDInfo.SiteID = Site;
                        idi.Infobase.SiteName = SiteName;
                        t.Restrictions = AidpsBaseFlags.XmlSerializerHelper.ToXML(idi);
                        
                        // Each record is stamped again with the current session before saving.
                        t.SessionId = System.Web.HttpContext.Current.Session.SessionID;
                        ovTokenInformation.Add(t);
                    }
                }
                // All updated records are saved in one call, and the result is the save's code
                // compared with 70000. If no records were found, the save receives an empty list.
                return ApertaSecurityInformation.ASIUserInformation.AddRolesForToken(ovTokenInformation).ErrorCode == 70000;
            }
            return true;
        }
    }
}
