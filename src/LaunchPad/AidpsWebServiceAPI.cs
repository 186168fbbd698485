/*
 * Wraps a SOAP web service that takes WebDCB XML messages. Each public static method builds a
 * WebDCB document with one or more Msg elements, opens a client on the secure or plain endpoint
 * chosen by Global.isBackEndHttps, sends the document's InnerXml through ProcessMessage, closes
 * the client and reads the returned XElement. Most methods treat a reply holding an Errors child
 * as failure. Sign-on runs in two steps: AidpsWs_SignOn checks the credentials, then
 * AidpsWs_SignOnRoles fetches permissions into an AidpsPermissionsRecord whose fields are copied
 * to out parameters. GetAidpsLists fills the shared Global site and origin dictionaries and the
 * central site id, and GetSiteId loads them on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Diagnostics;
using System.Xml.Linq;
using System.ServiceModel;
using Torranor.Utilities;
using System.Security;

namespace LaunchPad
{
    /// <summary>
    /// All members are static and keep no instance state; the only shared state they touch lives in
    /// Global.
    /// </summary>
    public class AidpsWebServiceAPI
    {
        /// <summary>
        /// Checks that a single sign-on user exists, and reads their roles, site and origin.
        /// </summary>
        /// <param name="UserName">Name of the user.</param>
        /// <param name="Application">The application.</param>
        /// <param name="SiteId">The siteid.</param>
        /// <param name="Origin">The origin.</param>
        /// <param name="SiteName">Name of the site.</param>
        /// <param name="WorkSource">The worksource.</param>
        /// <param name="Floating">The floating.</param>
        /// <returns></returns>
        public static bool AidpsWs_SSOUserExists(string UserName, out string Application, out string SiteId, out string Origin, out string SiteName, out string WorkSource, out string Floating)
        {
            // WorkSource and Floating are not cleared here because both are assigned from the
            // record below on every path.
            Application = "";
            SiteId = "";
            Origin = "";
            SiteName = "";
            AidpsWebServiceAPI.AidpsPermissionsRecord rec;
            // No password is sent, unlike AidpsWs_SignOn; the user is checked only by asking for
            // their WEB APPS permissions, and the result is whatever AidpsWs_SignOnRoles returns,
            // including false when the service reports Errors or throws. The record is created
            // before the service call, so the copies below read empty strings or partly filled
            // values on false.
            bool iResult = AidpsWs_SignOnRoles(UserName, "WEB APPS", out rec);                      
            Application = rec.Roles;
            SiteId = rec.SiteId;
            Origin = rec.Origin;
            SiteName = rec.SiteName;     
            WorkSource = rec.WorkSource;     
            Floating = rec.Floating;  
            return iResult;
        }


        /// <summary>
        /// Signs the user on through the web service, then reads their roles, site and origin.
        /// </summary>
        /// <param name="UserName">Name of the user.</param>
        /// <param name="Password">The password.</param>
        /// <param name="Application">The application.</param>
        /// <param name="SiteId">The siteid.</param>
        /// <param name="Origin">The origin.</param>
        /// <param name="SiteName">Name of the site.</param>
        /// <param name="worksource">The worksource.</param>
        /// <param name="Floating">The floating.</param>
        /// <returns></returns>
        public static bool AidpsWs_SignOn(string UserName, string Password, out string Application, out string SiteId, out string Origin, out string SiteName, out string worksource, out string Floating)
        {
            // All outputs start empty, so an error return leaves only Application set, to the
            // error text.
            Application = "";
            SiteId = "";
            Origin = "";
            SiteName = "";
            worksource = "";
            Floating = "";
            XElement results;
            // Escape turns quotes, ampersands and angle brackets into entities, so the user name
            // and password cannot break out of their attribute values in the message.
            string esPass = SecurityElement.Escape(Password);
            XmlDocument webDcb = new XmlDocument();
            webDcb.LoadXml(string.Format(@"<WebDCB><Msg Func=""SignOn"" App=""WEB APPS"" Operator=""{0}"" Password=""{1}"" /></WebDCB>", SecurityElement.Escape(UserName), esPass));
            LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient client;
            // The endpoint configuration name picks between the two client bindings; every method
            // in this class repeats the same choice.
            if (Global.isBackEndHttps())
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoapSecure");
            }
            else
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoap");
            }
            // ProcessMessage returns the reply root, and failure is signalled by direct Errors
            // children of it.
            results = client.ProcessMessage(webDcb.InnerXml);
            client.Close();
            if (results.Elements("Errors").Any())
            {
                // On failure the first Errors element's text is handed back through Application
                // instead of a role list, so callers must check the return value before reading it
                // as roles.
                Application = results.Elements("Errors").ElementAt(0).Value;
                return false;
            }
            else
            {
                AidpsWebServiceAPI.AidpsPermissionsRecord rec;
                // The result of the roles call is not used: once the credentials are accepted this
                // method returns true even if the permissions lookup fails, and the outputs then
                // stay empty.
                AidpsWs_SignOnRoles(UserName, "WEB APPS", out rec);                      
                Application = rec.Roles;
                SiteId = rec.SiteId;
                Origin = rec.Origin;
                SiteName = rec.SiteName;
                worksource = rec.WorkSource;
                Floating = rec.Floating;
                return true;
            }
        }
        /// <summary>
        /// Gets the sign-on roles and restrictions of a user for an application.
        /// </summary>
        /// <param name="UserName">Name of the user.</param>
        /// <param name="Application">The application.</param>
        /// <param name="argAidpsRecord">The arg aidps record.</param>
        /// <returns></returns>
        public static bool AidpsWs_SignOnRoles(string UserName, string Application, out AidpsWebServiceAPI.AidpsPermissionsRecord argAidpsRecord)
        {
            XElement results;
            XElement permissions;
            XmlDocument webDcb = new XmlDocument();
            // Asks for one application's permissions for one operator. The reply is read as a
            // Permissions element whose children carry a name in their first attribute and a value
            // in their text.
            webDcb.LoadXml(string.Format(@"<WebDCB><Msg Func=""GetPermissions"" App=""{0}"" Operator=""{1}"" /></WebDCB>", SecurityElement.Escape(Application), SecurityElement.Escape(UserName)));
            // Created before the try block so the out parameter is set on every path, including
            // exceptions.
            argAidpsRecord = new AidpsPermissionsRecord();
            try
            {
                LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient client;
                if (Global.isBackEndHttps())
                {
                    Trace.WriteLine("TorranorAidpsWebServiceClassSoapClient Secure");
                    client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoapSecure");
                }
                else
                {
                    client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoap");
                }
                Trace.WriteLine("ProcessMessage");
                results = client.ProcessMessage(webDcb.InnerXml);
                if (results.Elements("Errors").Any())
                {
                    Application = results.Elements("Errors").ElementAt(0).Value;
                    client.Close();
                    return false;
                }
                else
                {
                    if (results.Elements("Permissions").Any())
                    {
                        permissions = results.Elements("Permissions").ElementAt(0);

                        foreach (XElement child in permissions.Elements())
                        {
                            // Each child is classified by its first attribute, compared
                            // upper-case. Five names fill special fields, and any other child
                            // whose text is exactly "1" counts as a granted role. Example:
                            // children SITE=12, SCANNER=1, TELLER=0 and BALANCER=1 give SiteId
                            // "12" and Roles "SCANNER,BALANCER,". A child without attributes makes
                            // ElementAt throw, which the catch below turns into false.
                            if (child.Attributes().ElementAt(0).Value.ToUpper() == "SITE")
                            {
                                argAidpsRecord.SiteId = child.Value;
                            }
                            else if (child.Attributes().ElementAt(0).Value.ToUpper() == "ORIGIN")
                            {
                                argAidpsRecord.Origin = child.Value;
                            }
                            else if (child.Attributes().ElementAt(0).Value.ToUpper() == "SITENAME")
                            {
                                argAidpsRecord.SiteName = child.Value;
                            }
                            else if (child.Attributes().ElementAt(0).Value.ToUpper() == "LIST OF QUEUES")
                            {
                                argAidpsRecord.ListOfQueues = child.Value;
                            }
                            else if (child.Attributes().ElementAt(0).Value.ToUpper() == "FLOATING SITE")
                            {
                                argAidpsRecord.Floating = child.Value;
                            }
                            else if (child.Value == "1")
                            {
                                // Role names are appended with their original casing, each
                                // followed by a comma.
                                argAidpsRecord.Roles += child.Attributes().ElementAt(0).Value + ",";
                            }
                        }
                    }
                    // Strips the trailing comma, so the example's "SCANNER,BALANCER," becomes
                    // "SCANNER,BALANCER"; with no granted roles Roles stays empty and Remove is
                    // skipped.
                    if (argAidpsRecord.Roles.Length > 0)
                        argAidpsRecord.Roles = argAidpsRecord.Roles.Remove(argAidpsRecord.Roles.LastIndexOf(','));

                    // A second request on the same open client asks only for the WORKSOURCE
                    // permission, without an App attribute; LoadXml replaces the previous content
                    // of the reused document.
                    webDcb.LoadXml(string.Format(@"<WebDCB><Msg Func=""GetPermissions"" Operator=""{0}"" Permissions=""WORKSOURCE""/></WebDCB>", SecurityElement.Escape(UserName)));
                    results = client.ProcessMessage(webDcb.InnerXml);
                    // The client is closed only after both requests, so it has to stay open
                    // between them.
                    client.Close();
                    // Errors in this second reply are not checked; without a Permissions element
                    // WorkSource simply stays empty.
                    if (results.Elements("Permissions").Any())
                    {
                        permissions = results.Elements("Permissions").ElementAt(0);
                        foreach (XElement child in permissions.Elements())
                        {
                            if (child.Attributes().ElementAt(0).Value.ToUpper() == "WORKSOURCE")
                            {
                                argAidpsRecord.WorkSource = child.Value;
                            }
                        }
                    }
                    // True once the first request succeeded, whatever the worksource lookup found.
                    return true;
                }
            }
            catch (Exception e)
            {
                // Any exception, from the client, the reply shape or attribute access, is traced
                // and turned into false; the record may be partly filled by then.
                Trace.WriteLine("Error " + e.Message);
                return false;
            }
        }

        private static String[] ApplicationList =  {   "DATAENTRY", 
                                                    "BALANCER", 
                                                    "BATCH SELECTION", 
                                                    "SUPERVISOR", 
                                                    "ONLINE ENQUIRY", 
                                                    "TRACK",
                                                    "VISUALCD",
                                                    "ARCHIVE",
                                                    "ENQUIRY",
                                                    "BUCCANEER",
                                                    "STATEMENT PRINT",
                                                    "JOURNAL",
                                                    "WATCHDOG",
                                                    "WORKSOURCE",
                                                    "WORKSOURCE GROUPS",
                                                    "ICR",
                                                    "FILE TRANSFER",
                                                    "CUSTOM TOOL 1",
                                                    "CUSTOM TOOL 2",
                                                    "CUSTOM TOOL 3",
                                                    "SITE DIRECTORY",
                                                    "ORIGIN DIRECTORY",
                                                    "SV TELLER",
                                                    "COORDINATEBLOCK",
                                                    "SUSPENSE",
                                                    "IRD",
                                                    "RETURNS",
                                                    "NOTIFY",
                                                    "DOCUMENT ARCHIVE",
                                                    "TELLER",
                                                    "SITE DESIGNER LITE",
                                                    "WEB REVIEW",
                                                    "KEYGEN SECURITY OFFICER",
                                                    "EFT ADMIN",
                                                    "SCANNER",
                                                    "ACI"
                                                 };

        /// <summary>
        /// Holds one user's permissions; every field starts as an empty string, so callers can read
        /// or append without null checks.
        /// </summary>
        public class AidpsPermissionsRecord
        {
            /// <summary>
            /// Comma-separated granted role names, built by AidpsWs_SignOnRoles.
            /// </summary>
            public string Roles;
            public string SiteId;
            public string Origin;
            public string SiteName;
            public string WorkSource;
            /// <summary>
            /// Filled from the LIST OF QUEUES permission, but neither sign-on method copies it to
            /// an out parameter.
            /// </summary>
            public string ListOfQueues;
            public string Floating;

            public AidpsPermissionsRecord()
            {
                Roles = "";
                SiteId = "";
                Origin = "";
                SiteName = "";
                WorkSource = "";
                ListOfQueues = "";
                Floating = "";
            }
        }

        /// <summary>
        /// Sends a message to the web service; false when the reply holds Errors.
        /// </summary>
        /// <param name="argMessage">The arg message.</param>
        /// <returns></returns>
        public static bool GenericProcessMessage(string argMessage)
        {
            XElement results;
            XmlDocument webDcb = new XmlDocument();
            // The message is loaded as given, so the caller must pass well-formed XML with any
            // user values already escaped.
            webDcb.LoadXml(argMessage);
            LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient client;
            if (Global.isBackEndHttps())
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoapSecure");
            }
            else
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoap");
            }
            // Any reply without an Errors child counts as success; the rest of the reply is
            // discarded.
            results = client.ProcessMessage(webDcb.InnerXml);
            client.Close();
            if (results.Elements("Errors").Any())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Records the sign on stat.
        /// </summary>
        /// <param name="Operator">The Operator.</param>
        /// <returns></returns>
        public static bool RecordSignOnStat(string Operator)
        {
            // GetLastSignOn queries with these same two values, StatType 1 and Application 82, so
            // changing one side without the other hides recorded sign-ons.
            string appId = "82";
            string statType = "1";
            
            // Start and end time are the same value because a sign-on is recorded as a single
            // instant. Date and time come from one read of Now, so they agree around midnight.
            DateTime now = DateTime.Now;
            // HH is the 24-hour clock, so the time is always six digits; for example 9:05:07
            // becomes 090507, and sysDate is eight digits.
            string StartEndTime = now.ToString("HHmmss");
            string sysDate = now.ToString("yyyyMMdd");

            Global.WriteLine(">RecordSignOnStat " + Operator, DebugLog.LoggerTypes.alldebugs);

            XmlDocument WebDcb = new XmlDocument();
            // Only the operator comes from input and is escaped; the other values are constants or
            // digits from date formatting.
            WebDcb.LoadXml(String.Format(@"<WebDCB><Msg Func=""AddStatistic""><Statistic Application=""{0}"" StatType=""{1}""  Operator=""{2}"" SystemDate=""{3}"" StartTime=""{4}"" EndTime=""{4}"" /></Msg></WebDCB>", appId, statType, SecurityElement.Escape(Operator), sysDate, StartEndTime));

            LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient client;
            if (Global.isBackEndHttps())
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoapSecure");
            }
            else
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoap");
            }
            XElement results = client.ProcessMessage(WebDcb.InnerXml);
            client.Close();
            if (results.Elements("Errors").Any())
            {
                // On failure the whole reply XML is written to the error log together with the
                // operator.
                Global.WriteLine("RecordSignOnStat> " + results.ToString() + " " + Operator, DebugLog.LoggerTypes.physicalerrors);
                return false;
            }
            else
            {
                Global.WriteLine("RecordSignOnStat> " + Operator, DebugLog.LoggerTypes.alldebugs);
                return true;
            }
        }

        /// <summary>
        /// Gets the aidps lists.
        /// </summary>        
        /// <returns></returns>
        public static bool GetAidpsLists()
        {
            //Build the xml
            XmlDocument WebDcb = new XmlDocument();
            Global.WriteLine(">GetAidpsLists ", DebugLog.LoggerTypes.alldebugs);          
            try
            {
                LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient client;
                if (Global.isBackEndHttps())
                {
                    client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoapSecure");
                }
                else
                {
                    client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoap");
                }
                // One document carries two Msg elements, so a single round trip returns both Sites
                // and Origins.
                WebDcb.LoadXml(@"<WebDCB><Msg Func=""GetSites"" Site=""0""/><Msg Func=""GetOrigins"" Origin=""0"" /></WebDCB>");
                XElement results = client.ProcessMessage(WebDcb.InnerXml);
                client.Close();
                // Errors are not checked here; a reply without Sites or Origins adds nothing and
                // still returns true.
                if (results.Elements("Sites").Any())
                {
                    XElement sites = results.Elements("Sites").ElementAt(0);
                    foreach (XElement child in sites.Elements())
                    {
                        // IDs already present are kept as they are, so repeated calls only add new
                        // IDs and never update a changed name; a duplicate ID within one reply is
                        // skipped instead of throwing.
                        if (!Global.ovSiteList.ContainsKey(child.Attribute("ID").Value))
                        {
                            Global.ovSiteList.Add(child.Attribute("ID").Value, child.Attribute("Name").Value);
                        }
                        // Any site whose Central attribute exists and is not "0" becomes
                        // Global.ovCentral; if several qualify, the last one in the reply wins.
                        if ( child.Attribute("Central") != null && child.Attribute("Central").Value != "0")
                        {
                            Global.ovCentral = child.Attribute("ID").Value;
                        }
                    }
                }
                if (results.Elements("Origins").Any())
                {
                    XElement origins = results.Elements("Origins").ElementAt(0);
                    foreach (XElement child in origins.Elements())
                    {
                        if (!Global.ovOriginList.ContainsKey(child.Attribute("ID").Value))
                        {
                            Global.ovOriginList.Add(child.Attribute("ID").Value, child.Attribute("Name").Value);
                        }
                    }
                }
                Global.WriteLine("GetAidpsLists> ", DebugLog.LoggerTypes.alldebugs); 
                return true;
            }
            catch (Exception ex)
            {
                // A missing ID or Name attribute or a service failure ends here; entries added
                // before the exception stay in the dictionaries.
                Global.WriteLine("GetAidpsLists> Exception : " + ex.Message + " ", DebugLog.LoggerTypes.physicalerrors); 
                return false;
            }        
        }

        /// <summary>
        /// Gets the site id.
        /// </summary>
        /// <param name="argSiteId">The arg site id.</param>
        /// <param name="argOriginId">The arg origin id.</param>
        /// <param name="argSiteName">Name of the arg site.</param>
        /// <param name="argOriginName">Name of the arg origin.</param>
        /// <returns></returns>
        public static bool GetSiteId(string argSiteId, string argOriginId, out string argSiteName, out string argOriginName)
        {
            argSiteName = "";
            argOriginName = "";
            // The lists load lazily only when both dictionaries are empty; if either already has
            // entries no reload happens, and the result of GetAidpsLists is ignored.
            if (Global.ovOriginList.Count == 0 && Global.ovSiteList.Count == 0)
            {
                GetAidpsLists();
            }
            if (Global.ovOriginList.ContainsKey(argOriginId))
            {
                argOriginName = Global.ovOriginList[argOriginId];
            }
            if (Global.ovSiteList.ContainsKey(argSiteId))
            {
                argSiteName = Global.ovSiteList[argSiteId];
            }

            // Always true; an unknown ID just leaves its name empty, so callers must check the out
            // values.
            return true;
        }

        /// <summary>
        /// Gets the sites.
        /// </summary>
        /// <param name="argList">The arg list.</param>
        /// <returns></returns>
        public static bool GetAllSites(out List<Tuple<string, string>> argList)
        {
            // Created before the call, so callers get an empty list on every false return.
            argList = new List<Tuple<string, string>>();
            LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient client;
            if (Global.isBackEndHttps())
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoapSecure");
            }
            else
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoap");
            }
            XmlDocument webDcb = new XmlDocument();
            webDcb.LoadXml(@"<WebDCB><Msg Func=""GetSites"" /></WebDCB>");
            XElement results = client.ProcessMessage(webDcb.InnerXml);
            client.Close();
            if (results.Elements("Errors").Any())
            {
                return false;
            }
            if (results.Elements("Sites").Any())
            {			
                XElement sites = results.Elements("Sites").ElementAt(0);
                foreach (XElement child in sites.Elements())
                {
                    // Tuple order is name first, then ID, the reverse of the Global dictionaries,
                    // which are keyed by ID.
                    argList.Add(new Tuple<string, string>(child.Attribute("Name").Value,child.Attribute("ID").Value));
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the last sign on.
        /// </summary>
        /// <param name="argUserName">The user whose last sign-on is read.</param>
        /// <returns></returns>
        public static string GetLastSignOn(String argUserName)
        {
            try
            {
                Global.WriteLine(">GetLastSignOn  " + argUserName, DebugLog.LoggerTypes.alldebugs);
                LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient client;
                if (Global.isBackEndHttps())
                {
                    client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoapSecure");
                }
                else
                {
                    client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoap");
                }

                XmlDocument WebDcb = new XmlDocument();
                WebDcb.LoadXml(String.Format(@"<WebDCB><Msg Func=""GetStatistics""><Statistic StatType=""1""  Application=""82""  Operator=""{0}""></Statistic></Msg></WebDCB>", SecurityElement.Escape(argUserName)));
                XElement results = client.ProcessMessage(WebDcb.InnerXml);
                client.Close();
                // Last() throws if the reply has no Statistics element; the catch then returns an
                // empty string, the same result as having no statistics.
                XElement stats = results.Elements("Statistics").Last();
                if (stats.Elements("Statistic").Any())
                {
                    // The last Statistic in the reply is taken as the latest sign-on.
                    XElement statsLast = stats.Elements("Statistic").Last();
                    string format = "yyyyMMddHHmmss";
                    // StartTime is left-padded to six digits, so a value such as 93000 becomes
                    // 093000 and the joined string fits the fourteen-digit format.
                    string lastSignOnDate = statsLast.Attribute("SystemDate").Value + statsLast.Attribute("StartTime").Value.PadLeft(6, '0');
                    DateTime lastLogInDate = DateTime.ParseExact(lastSignOnDate, format, null);
                    // Uses the current culture's short date and short time forms, joined by " - ".
                    return lastLogInDate.ToShortDateString() + " - " + lastLogInDate.ToShortTimeString();
                }
                else
                {
                    Global.WriteLine("GetLast Sign on  " + argUserName, DebugLog.LoggerTypes.alldebugs);
                    return "";
                }
            }
            catch (Exception ex)
            {
                // Parse failures and service faults both end here and yield an empty string, the
                // same as when no sign-on is found.
                DebugLog.Write("LaunchPad", "Error get Last log in " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Gets the central site id.
        /// </summary>
        /// <returns></returns>
        public static string GetCentralSiteId()
        {
            XmlDocument WebDcb = new XmlDocument();
            // Central="1" is sent in the request, yet the loop below still checks each site's
            // Central attribute itself.
            WebDcb.LoadXml(@"<WebDCB><Msg Func=""GetSites"" Central=""1""/></WebDCB>");
            LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient client;
            if (Global.isBackEndHttps())
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoapSecure");
            }
            else
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoap");
            }
            XElement results = client.ProcessMessage(WebDcb.InnerXml);
            client.Close();

            if (results.Elements("Sites").Any())
            {                
                XElement sites = results.Elements("Sites").ElementAt(0);
                foreach (XElement child in sites.Elements())
                {
                    // As in the list loader, a site without a Central attribute is not central.
                    if (child.Attribute("Central") != null && child.Attribute("Central").Value != "0")
                    {
                        return child.Attribute("ID").Value;
                    }
                }
            }

            // An empty string means the reply had no Sites or no site marked central; Errors in
            // the reply are not inspected.
            return "";
        }

        /// <summary>
        /// Gets the license details.
        /// </summary>
        /// <returns></returns>
        public static string GetLicenseDetails()
        {
            XmlDocument WebDcb = new XmlDocument();
            // Format has no arguments here, so the literal passes through unchanged; only the
            // DaysLeft property is requested.
            WebDcb.LoadXml(String.Format(@"<WebDCB><Msg Func=""GetLicense"" LicenseProperties=""DaysLeft"" /></WebDCB>"));
            LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient client;
            if (Global.isBackEndHttps())
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoapSecure");
            }
            else
            {
                client = new LaunchPad.AidpsWebService.TorranorAidpsWebServiceClassSoapClient("TorranorAidpsWebServiceClassSoap");
            }
            XElement results = client.ProcessMessage(WebDcb.InnerXml);
            client.Close();
            if (results.Elements("Errors").Any())
            {
                return "";
            }
            if (results.Elements("LicenseProperties").Any())
            {                
                XElement sites = results.Elements("LicenseProperties").ElementAt(0);
                foreach (XElement child in sites.Elements())
                {
                    // Children match on a Key attribute compared upper-case and must also carry a
                    // Value attribute; the first match is returned as text, not parsed.
                    if (child.Attribute("Key") != null && child.Attribute("Key").Value.ToUpper() == "DAYSLEFT"
                        && child.Attribute("Value") != null)
                    {
                        return child.Attribute("Value").Value;
                    }
                }
            }

            // An empty string covers an Errors reply, a reply without LicenseProperties and one
            // with no matching entry alike.
            return "";            
        }       
              
    }
}
