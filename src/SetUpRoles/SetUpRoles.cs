using System;
using System.Web;
using System.Web.Security;
using System.Xml.Serialization;
using System.IO;
using System.Security.Principal;
using System.Linq;

namespace SetUpRoles
{
    public class SetUpRoles :   System.Web.HttpApplication
    {

        #region SetUp User roles

        /// <summary>
        /// These overloads only pass along the out values their callers don't need to the
        /// five-argument version.
        /// </summary>
        public static GenericPrincipal SetUpUserRoles(string ApplicationName, HttpCookie AuthCookie)
        {
            string source, strSessionID;

            return SetUpUserRoles(ApplicationName, AuthCookie, out source, out strSessionID);
        }

        public static GenericPrincipal SetUpUserRoles(string ApplicationName, HttpCookie AuthCookie, out string argSource, out string argSession)
        {
            string UserData;
            return SetUpUserRoles(ApplicationName, AuthCookie, out argSource, out argSession, out UserData);
        }

        public static GenericPrincipal SetUpUserRoles(string ApplicationName, HttpCookie AuthCookie, out string argUserData)
        {
            string source, strSessionID;

            return SetUpUserRoles(ApplicationName, AuthCookie, out source, out strSessionID, out argUserData);
        }

        /// <summary>
        /// Returns null when there is no cookie, no valid ticket or no matching application ticket;
        /// in that case Context.User is left unchanged.
        /// </summary>
        public static GenericPrincipal SetUpUserRoles(string ApplicationName, HttpCookie AuthCookie, out string argSource, out string argSession, out string argUserData)
        {
            HttpContext Context = HttpContext.Current;

            GenericIdentity id = null;
            GenericPrincipal principal = null;
            TicketUserData ticketData;

            argSource = "";
            argSession = "";
            argUserData = "";

            if (AuthCookie != null)
            {
                string authTicket = AuthCookie.Value;
                string[] Applications;

                FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(authTicket);
                // A cookie that does not decrypt, or an expired ticket, gives no principal.
                if (ticket == null || ticket.Expired)
                    return principal;
                ticketData = TicketDataHelper.DeserialiseData(ticket.UserData);

                // Roles is expected to look like "APP=role1,role2"; with no '=' in it there is no
                // list after the name, and no application matches.
                string[] Roles = ticketData.Roles.Split(new Char[] { '=' });

                // just in case that there is an additional user b.s.
                argSource = ticketData.Source;

                // Check if the ApplicationName has been appended before the user roles.
                //  If it has then add it to the principal else look for application specific roles.
                if (Roles[0].ToUpper() == ApplicationName.ToUpper())
                {
                    string[] r = Roles[1].Split(new Char[] { ',' });
                    id = new GenericIdentity(ticket.Name.ToUpper());
                    principal = new GenericPrincipal(id, r);
                    Context.User = principal;
                }
                else
                {

                    // Otherwise the part after '=' is a comma list of application names, and the
                    // match needs them in upper case.
                    Applications = Roles.Length > 1 ? Roles[1].Split(new Char[] { ',' }) : new string[0];

                    if (Applications.Contains(ApplicationName.ToUpper()))
                    {
                        // Application roles come from a separate cookie named from the forms
                        // cookie name plus "_" plus the application name. It counts only while it
                        // is unexpired and names the same user as the forms ticket.
                        HttpCookie appticket = Context.Request.Cookies[FormsAuthentication.FormsCookieName + "_" + ApplicationName];
                        FormsAuthenticationTicket ticket2 = appticket == null ? null : FormsAuthentication.Decrypt(appticket.Value);
                        if (ticket2 != null && !ticket2.Expired && String.Equals(ticket2.Name, ticket.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            ticketData = TicketDataHelper.DeserialiseData(ticket2.UserData);
                            string[] r = ticketData.Roles.Split(new Char[] { ',' });
                            id = new GenericIdentity(ticket2.Name.ToUpper());
                            principal = new GenericPrincipal(id, r);

                            // just in case that there is an additional user b.s.
                            argSource = ticketData.Source;
                            // SessionID and UserData are only filled from the application ticket;
                            // on the direct-roles path they stay empty.
                            argSession = ticketData.SessionID;
                            argUserData = ticketData.UserData;

                            Context.User = principal;
                        }
                    }
                }
            }
            return principal;
        }

        [Serializable]
        public class TicketUserData
        {
            public string SessionID;
            public string Applications;
            public string TokenId;
            public string Roles;
            public string Source;
            public string UserData;

            /// <summary>
            /// Every field starts as an empty string, so a serialized ticket never holds null
            /// elements.
            /// </summary>
            public TicketUserData()
            {
                this.SessionID = "";
                this.Roles = "";
                this.Source = "";
                this.UserData = "";
                this.Applications = "";
                this.TokenId = "";
            }
        }

        public static class TicketDataHelper
        {
            public static string SerialiseData(TicketUserData argTicketData)
            {
                string result = string.Empty;

                XmlSerializer xmlSerializer = new XmlSerializer(argTicketData.GetType());
                using (StringWriter textWriter = new StringWriter())
                {
                    xmlSerializer.Serialize(textWriter, argTicketData);
                    result = textWriter.ToString();
                }

                return result;
            }

            /// <summary>
            /// Throws on malformed XML, or when the root element is not TicketUserData.
            /// </summary>
            public static TicketUserData DeserialiseData(string argSerData)
            {
                TicketUserData result;

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(TicketUserData));

                using (TextReader reader = new StringReader(argSerData))
                {
                    result = (TicketUserData)xmlSerializer.Deserialize(reader);
                }

                return result;
            }
        }
        #endregion
    }
}
