/*
 * Serves JSON calls that change the caller's password, return the password rules or record an
 * audit entry. ProcessRequest reads the request body as a loosely typed JSON object. It takes the
 * operation name from its "Func" value and the operation's own JSON text from "FieldData", then
 * branches on that name. Each handled branch, and the outer catch, leaves a serialized array of
 * two key/value pairs named ErrorCode and ErrorMessage in outputbuffer, where "0" means success
 * and "-1" failure. That buffer is then wrapped as the "d" property of the reply and sent with
 * caching disabled.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.Script.Serialization;
using System.Linq;
using System.Xml.XPath;
using System.IO;
using System.Text;
using System.ServiceModel;
using System.Security;
using Elmah;
using SecuritySQLSentryCommon;
using DocArchive_Common;
using LaunchPad;

namespace UserManager.Handler
{
    /// <summary>
    /// IRequiresSessionState makes ASP.NET load session state with read and write access for each
    /// request to this handler.
    /// </summary>
    public class Handler1 : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Typed shapes for JSON payloads, each a settable property bag that JavaScriptSerializer
        /// can fill; ProcessRequest below reads its input through dynamic dictionaries rather than
        /// these classes.
        /// </summary>
        public class Deserialization
        {
            //-------------------------------------------------------------
            public class AppDetailsList
            {
                public List<ApertaSecurityInformation.ApertaSecuritySQLSentry.ApplicationDetails> AppsWithDescs { get; set; }
            }

            //-------------------------------------------------------------
            public class MerchDataArray
            {
                public string MerchData { get; set; }
                public Secure.MerchantCaptureAccount[] MerchArray { get; set; }
            }

            //-------------------------------------------------------------
            public class AidpsRestriction
            {
                public AidpsBaseFlags.WebAidpsRestrictionData RestrictionData { get; set; }
            }
            //-------------------------------------------------------------
            
        } // Deserialization
        
        //-------------------------------------------------------------

        public void ProcessRequest(HttpContext context)
        {
            string                  Func = "";
            string                  FieldData = "";
            string                  username = "";
            // Each branch clears this buffer before appending, so only the last reply built
            // reaches the response.
            StringBuilder           outputbuffer = new StringBuilder();

            // set up the JSON serializers
            //
            JavaScriptSerializer    js = new JavaScriptSerializer();
            // Parses the request body and the nested FieldData text, and serializes each reply
            // array.
            JavaScriptSerializer    jsDeserializer = new JavaScriptSerializer();

            try
            {
                // get the username for the audits
                //
                if (HttpContext.Current.User.Identity.Name.Length > 0)
                    username = HttpContext.Current.User.Identity.Name.ToLower();

                // deserialize the incoming request using the .NET JSON processor.  (The alternative is newtonsoft.json).
                // this has to be done because the object that gets sent does not have a deterministic template --  it's
                // based on the object type.
                //
                var sentData = new StreamReader(context.Request.InputStream).ReadToEnd();

                if (sentData.Length > 0)
                {
                    // A JSON object deserializes to Dictionary<string, object>, so data["Func"]
                    // throws KeyNotFoundException when the key is absent, and that lands in the
                    // outer catch as an ErrorCode -1 reply; the null check only screens a key
                    // whose JSON value is null.
                    dynamic data = jsDeserializer.Deserialize<object>(sentData);
                    
                    if (data["Func"] != null)
                    {
                        Func = data["Func"];
                    }

                    // Failures reading FieldData or DataArray are swallowed here, so a body
                    // without them still dispatches on Func with FieldData left as an empty
                    // string.
                    try
                    {
                        if (data["FieldData"] != null)
                        {
                            FieldData = data["FieldData"];
                        }

                        if ( data["DataArray"] != null )
                        {
                            string DataArray = data["DataArray"];
                        }
                    }
                    catch ( Exception )
                    {
                    }
                }
                else
                {
                    // If there is no input stream (can happen when debugging), get values from the query string itself
                    //
                    if (context.Request["Func"] != null)
                    {
                        Func = context.Request["Func"];
                    }
                }

                // With no Func the handler returns before writing anything, so the client gets an
                // empty response body rather than the {"d":...} wrapper.
                if (Func.Length == 0)
                {
                    return;
                }

                if ( Func == "ChangeUserPassword")
                {
                    //======================================
                    string returnValue = "";

                    try
                    {
                        // FieldData is itself JSON text, parsed a second time here; a missing
                        // CurrentPassword or NewPassword key throws into the catch below and comes
                        // back as ErrorCode -1 with the exception text.
                        dynamic data = jsDeserializer.Deserialize<object>(FieldData);

                        string OldPassword = data["CurrentPassword"];
                        string NewPassword = data["NewPassword"];

                        // The password change runs for the lowercased identity name read at the
                        // top; if that name was empty, username stays empty.
                        Aperta_Errors retVal2 = ApertaSecurityInformation.ASIUser.ASIChangeUserPassword(username, OldPassword, NewPassword);

                        // Only 70000 is treated as success and mapped to ErrorCode "0" with an
                        // empty message; any other code returns "-1" with the library's own
                        // message. The success array serializes as
                        // [{"Key":"ErrorCode","Value":"0"},{"Key":"ErrorMessage","Value":""}].
                        if (retVal2.ErrorCode == 70000)
                        {
                            KeyValuePair<String, String>[] rtnData = new KeyValuePair<string, string>[2];

                            rtnData[0] = new KeyValuePair< String, String >( "ErrorCode",    "0" );
                            rtnData[1] = new KeyValuePair< String, String >( "ErrorMessage", "" );

                            returnValue = jsDeserializer.Serialize(rtnData);
                        }
                        else
                        {
                            KeyValuePair<String, String>[] rtnData = new KeyValuePair<string, string>[2];

                            rtnData[0] = new KeyValuePair< String, String >( "ErrorCode",    "-1" );
                            rtnData[1] = new KeyValuePair< String, String >( "ErrorMessage", retVal2.ErrorMessage );

                            returnValue = jsDeserializer.Serialize(rtnData);
                        }
                    }
                    catch (Exception err1)
                    {
                        KeyValuePair<String, String>[] rtnData = new KeyValuePair<string, string>[2];

                        rtnData[0] = new KeyValuePair< String, String >( "ErrorCode",    "-1" );
                        rtnData[1] = new KeyValuePair< String, String >( "ErrorMessage", err1.Message );

                        returnValue = jsDeserializer.Serialize(rtnData);
                    }
                    //-------------------------------------
                    outputbuffer.Clear();
                    outputbuffer.Append(returnValue);
                }
                else if (Func == "GetPasswordRequirements")
                {
                    //======================================
                    string returnValue = "";

                    try
                    {
                        var data = jsDeserializer.Deserialize<object>(FieldData);

                        ApertaSecurityInformation.ApertaSecuritySQLSentry.PasswordRequirements requirements;
                        Aperta_Errors retVal = ApertaSecurityInformation.ASIUser.ASIGetPasswordRequirements(out requirements );

                        if (retVal.ErrorCode == 70000)
                        {
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            // The requirements object is serialized to JSON text and then placed
                            // as a string in ErrorMessage, so on success the client must parse
                            // that value again to get the rules.
                            returnValue = serializer.Serialize(requirements);

                            KeyValuePair<String, String>[] rtnData = new KeyValuePair<string, string>[2];

                            rtnData[0] = new KeyValuePair<String, String>("ErrorCode", "0");
                            rtnData[1] = new KeyValuePair<String, String>("ErrorMessage", returnValue);

                            returnValue = jsDeserializer.Serialize(rtnData);
                        }
                        else
                        {
                            KeyValuePair<String, String>[] rtnData = new KeyValuePair<string, string>[2];

                            rtnData[0] = new KeyValuePair<String, String>("ErrorCode", "-1");
                            // A failed lookup sends its error message with ErrorCode -1.
                            rtnData[1] = new KeyValuePair<String, String>("ErrorMessage", retVal.ErrorMessage);

                            returnValue = jsDeserializer.Serialize(rtnData);
                        }
                        //-------------------------------------
                        outputbuffer.Clear();
                        outputbuffer.Append(returnValue);
                    }
                    catch (Exception err2)
                    {
                        KeyValuePair<String, String>[] rtnData = new KeyValuePair<string, string>[2];

                        rtnData[0] = new KeyValuePair<String, String>("ErrorCode", "-1");
                        rtnData[1] = new KeyValuePair<String, String>("ErrorMessage", err2.Message);

                        returnValue = jsDeserializer.Serialize(rtnData);
                    }
                    //-------------------------------------
                    outputbuffer.Clear();
                    outputbuffer.Append(returnValue);
                }
                else if (Func == "Audit")
                {
                    //======================================
                    dynamic data = jsDeserializer.Deserialize<object>(FieldData);

                    // Message and Parameter must both be present; a missing key throws, and since
                    // this branch has no try of its own the outer catch answers with ErrorCode -1.
                    string AuditMessage = data["Message"].ToString();
                    string Parameters   = data["Parameter"].ToString();

                    // Newlines in the parameters become spaces so the text goes into the XML
                    // attribute as a single line.
                    Parameters = Parameters.Replace( '\n', ' ' );

                    // Builds the date as the digits yyyyMMdd: multiplying the year by 10000 and
                    // the month by 100 keeps the fields apart, so month 3 and day 7 add 300 + 7
                    // and end the number in 0307.
                    string    auditDate     = ( ( DateTime.Now.Year * 10000 ) + ( DateTime.Now.Month * 100 ) + ( DateTime.Now.Day ) ).ToString();

                    // Message text and parameters pass through SecurityElement.Escape, which turns
                    // quotes, ampersands and angle brackets into XML entities so the text stays
                    // inside its quoted attribute value; the operator is the identity name as
                    // given, not lowercased.
                    string    WebAuditXML = "<WebDCB>" +
                                            "<Msg Func=\"AuditDetail\"" +
                                                 " App=\"WEB APPS\"" +
                                                 " Date=\"" + auditDate + "\"" +
                                                 " AuditMessage=\"" + SecurityElement.Escape( AuditMessage ) + "\"" +
                                                 " Operator=\"" + context.User.Identity.Name + "\"" +
                                                 " AuditParameters=\"" + SecurityElement.Escape( Parameters ) + "\""+
                                            " />" +
                                        "</WebDCB>";


                    // The reply below is ErrorCode 0 with "OK" whenever this call returns without
                    // throwing; a thrown exception goes to the outer catch.
                    AidpsWebServiceAPI.GenericProcessMessage( WebAuditXML );

                    KeyValuePair<String, String>[] rtnData = new KeyValuePair<string, string>[2];

                    rtnData[0] = new KeyValuePair<String, String>("ErrorCode", "0");
                    rtnData[1] = new KeyValuePair<String, String>("ErrorMessage", "OK" );

                    var returnValue = jsDeserializer.Serialize(rtnData);
                    //-------------------------------------
                    outputbuffer.Clear();
                    outputbuffer.Append(returnValue);                    
                }
            }
            catch (Exception err)
            {
                var returnValue = "";

                // The failure is written to the trace listeners and also returned to the client as
                // ErrorCode -1 with the exception message, so the response below is still sent.
                System.Diagnostics.Trace.WriteLine("LaunchPad ProcessRequest Exception " + err.Message);

                KeyValuePair<String, String>[] rtnData = new KeyValuePair<string, string>[2];

                rtnData[0] = new KeyValuePair<String, String>("ErrorCode", "-1");
                rtnData[1] = new KeyValuePair<String, String>("ErrorMessage", err.Message);

                returnValue = jsDeserializer.Serialize(rtnData);

                outputbuffer.Clear();
                outputbuffer.Append(returnValue);
            }

            // Clear drops any output already buffered so the reply contains only this JSON.
            context.Response.Clear();
            context.Response.ContentType = "application/json; charset=utf-8";
            // The payload is wrapped in a "d" property, so clients read the result from
            // response.d; a Func that no branch handles gives null.
            context.Response.Write("{\"d\":" + (outputbuffer.Length > 0 ? outputbuffer.ToString() : "null") + "}");
            // SetNoStore and SetNoServerCaching keep the browser, proxies and the server output
            // cache from storing these replies.
            context.Response.Cache.SetNoStore();
            context.Response.Cache.SetNoServerCaching();
        }

        //----------------------------
        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET use a fresh handler instance for each request
                // instead of pooling this one.
                return false;
            }
        }
    }
}
