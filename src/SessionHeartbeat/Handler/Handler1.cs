/*
 * HTTP endpoint that reads a JSON body naming a function in "Func", with optional text in
 * "FieldData", and runs it against the caller's session. It can report the session timeout,
 * abandon the session, write a message to the trace, or return an AppTrip value. That value comes
 * from session state or, failing that, from an encrypted forms-authentication cookie. Session
 * access works because the class implements IRequiresSessionState.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Runtime.Serialization.Json;

namespace SessionHeartbeat.Handler
{
    public class Handler1 : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {

            string FuncType = "";
            string Content = "";

            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

            var username = context.User != null && context.User.Identity.Name.Length > 0 ? context.User.Identity.Name : "";

            // Reads the whole request body as text; an empty body leaves FuncType empty, so the
            // switch falls to default and writes nothing.
            string jsonString = new StreamReader(context.Request.InputStream).ReadToEnd();

            if (jsonString.Length > 0)
            {
                // The body must be a JSON object; it is read with string keys such as "Func" and
                // "FieldData". A body without "Func" runs no function.
                var des = serializer.Deserialize<dynamic>(jsonString);
                if (des.ContainsKey("Func") && des["Func"] != null)
                {
                    FuncType = des["Func"];
                }

                // Any error here, such as a missing "FieldData" key or a non-string value, is
                // swallowed and Content stays empty.
                try
                {
                    if (des["FieldData"] != null)
                    {
                        Content = des["FieldData"];
                    }
                }
                catch
                {
                }
            }

            switch (FuncType)
            {
                case "GetData":
                    // Writes to the session on each call, then returns the current UTC time and
                    // the session timeout in minutes.
                    context.Session.Add("Now", "test");
                    context.Response.Write(GetData(context.Session.Timeout));
                    break;
                case "KillSession":
                    // Ends the session; no response body is written.
                    context.Session.Abandon();
                    break;
                case "LogEvent":
                    // FieldData must itself be a JSON object text with a "Message" member; the
                    // reply is always an empty JSON object.
                    var ser = serializer.Deserialize<dynamic>(Content);
                    string message = ser["Message"].ToString();
                    System.Diagnostics.Trace.WriteLine(message);
                    context.Response.Write("{}");
                    break;
                case "GetTripData":
                    var fd = serializer.Deserialize<dynamic>(Content);
                    // Session state wins; otherwise the value is the UserData of the decrypted
                    // cookie named from the forms cookie name plus "_AppTrip", and with neither it
                    // returns an empty AppTrip.
                    if (context.Session["AppTrip"] != null)
                    {
                        context.Response.Write("{\"AppTrip\":\"" + context.Session["AppTrip"].ToString() + "\"}");
                    }
                    else
                    {
                        HttpCookie cookie = context.Request.Cookies[System.Web.Security.FormsAuthentication.FormsCookieName + "_AppTrip"];
                        if (cookie != null)
                        {
                            System.Diagnostics.Trace.WriteLine("Application_AuthenticateRequest ");
                            System.Web.Security.FormsAuthenticationTicket ticket = System.Web.Security.FormsAuthentication.Decrypt(cookie.Value);
                            context.Response.Write("{\"AppTrip\":\"" + ticket.UserData + "\"}");
                        }
                        else
                        {
                            context.Response.Write("{\"AppTrip\":\"\"}");
                        }
                    }
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// Builds the JSON by string concatenation; a 20-minute timeout gives "TimeOut":"20", with
        /// LastTime in the server culture's default date format.
        /// </summary>
        protected string GetData(Int32 TimeOut)
        {
            return "{\"LastTime\":\"" + DateTime.Now.ToUniversalTime().ToString() + "\",\"TimeOut\":\"" + TimeOut.ToString() + "\"}";
        }

        public bool IsReusable
        {
            get
            {
                // False means ASP.NET does not reuse one handler instance across requests.
                return false;
            }
        }
    }
}
