/*
 * JSON endpoint that reads a request body such as {"Func":"GetLicenseDays"} and runs the function
 * it names. The only supported function returns the licence details from AidpsWebServiceAPI as a
 * JSON string. Any other or missing name gives an empty response.
 */
using System.Web;
using System.Text;
using System.Web.Script.Serialization;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.IO;
using ApertaSecurityInformation;
using DocArchive_Common;


namespace LaunchPad.Handler
{
    public class LaunchPad_Json : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            string FuncToRun = "";
            StringBuilder s = new StringBuilder();
            JavaScriptSerializer js = new JavaScriptSerializer();
            string userName = "";
            // When there is no signed-in user or the name is empty, userName stays "".
            if (context.User != null)
            {
                if (context.User.Identity.Name.Length > 0)
                {
                    userName = context.User.Identity.Name;
                }
            }
            // The whole body is read as text; an empty body leaves FuncToRun empty, so the switch
            // falls to default.
            string jsonString = new StreamReader(context.Request.InputStream).ReadToEnd();
            if (jsonString.Length > 0)
            {
                var DataObject = js.Deserialize<dynamic>(jsonString);
                if (DataObject["Func"] != null)
                {
                    FuncToRun = DataObject["Func"];
                }
                try
                {
                    if (DataObject["FieldData"] != null)
                    {
                        string DataRec = DataObject["FieldData"];
                    }
                }
                catch
                {

                }
            }
            switch (FuncToRun)
            {
                case "GetLicenseDays":
                    string vsLicenceReturned = "";
                    vsLicenceReturned = AidpsWebServiceAPI.GetLicenseDetails();
                    // The licence string is serialized, so the client receives it quoted and
                    // escaped as a JSON string value.
                    context.Response.Write(js.Serialize(vsLicenceReturned));
                    break;
                default:
                    break;
            }
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }
    }
}
