// STAND-IN: replaces the legacy Aidps web service, which is not to be had here. It answers the one
// SOAP operation the portal calls, ProcessMessage, from the data file given on its command line:
//   mono AidpsService.exe <port> <data file> <run folder>
// It listens on 127.0.0.1 only. Statistics are kept in memory; audit records go to audit.log in the
// run folder. It also answers for the licence server, so GetLicense is always refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace AidpsService
{
    public class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Dcb = "Torranor.Aidps.WebServices.DCB";

        private readonly XElement ovData;
        private readonly string ovRunFolder;
        private readonly List<XElement> ovStatistics;

        public Program(XElement argData, string argRunFolder)
        {
            ovData = argData;
            ovRunFolder = argRunFolder;
            ovStatistics = argData.Elements("Statistic").Select(s => new XElement(s)).ToList();
        }

        public static void Main(string[] args)
        {
            Program service = new Program(XDocument.Load(args[1]).Root, args[2]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Aidps web service stand-in listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    service.Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext argContext)
        {
            string request = new StreamReader(argContext.Request.InputStream, Encoding.UTF8).ReadToEnd();
            XElement str = XDocument.Parse(request).Descendants(Dcb + "Str").First();
            XElement reply = ProcessMessage(XElement.Parse(str.Value));
            XDocument envelope = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(Dcb + "ProcessMessageResponse",
                    new XElement(Dcb + "ProcessMessageResult", reply)))));
            byte[] body = Encoding.UTF8.GetBytes(envelope.Declaration + envelope.ToString(SaveOptions.DisableFormatting));
            argContext.Response.ContentType = "text/xml; charset=utf-8";
            argContext.Response.ContentLength64 = body.Length;
            argContext.Response.OutputStream.Write(body, 0, body.Length);
            argContext.Response.Close();
        }

        /// <summary>Answers each Msg of a WebDCB in turn, or with one Errors element.</summary>
        public XElement ProcessMessage(XElement argWebDcb)
        {
            XElement reply = new XElement("WebDCB");
            lock (ovStatistics)
            {
                foreach (XElement msg in argWebDcb.Elements("Msg"))
                {
                    string error;
                    XElement answer = Answer(msg, out error);
                    if (error != null)
                        return new XElement("WebDCB", new XElement("Errors", error));
                    reply.Add(answer);
                }
            }
            return reply;
        }

        private XElement Answer(XElement argMsg, out string argError)
        {
            argError = null;
            string operatorName = (string)argMsg.Attribute("Operator");
            XElement op = ovData.Elements("Operator").FirstOrDefault(o => string.Equals((string)o.Attribute("Name"), operatorName, StringComparison.OrdinalIgnoreCase));
            switch ((string)argMsg.Attribute("Func"))
            {
                case "SignOn":
                    if (op == null || (string)op.Attribute("Password") != (string)argMsg.Attribute("Password"))
                        argError = "Invalid operator or password";
                    return new XElement("SignOn", "OK");
                case "GetPermissions":
                    if (op == null)
                    {
                        argError = "Unknown operator " + operatorName;
                        return null;
                    }
                    if ((string)argMsg.Attribute("Permissions") == "WORKSOURCE")
                        return new XElement("Permissions", new XElement("Permission", new XAttribute("Name", "WORKSOURCE"), (string)op.Attribute("WorkSource") ?? ""));
                    XElement held = op.Elements("Permissions").FirstOrDefault(p => (string)p.Attribute("App") == (string)argMsg.Attribute("App"));
                    return new XElement("Permissions", held == null ? null : held.Elements());
                case "GetSites":
                    bool central = (string)argMsg.Attribute("Central") == "1";
                    return new XElement("Sites", ovData.Elements("Site").Where(s => !central || (string)s.Attribute("Central") != "0"));
                case "GetOrigins":
                    return new XElement("Origins", ovData.Elements("Origin"));
                case "AddStatistic":
                    ovStatistics.AddRange(argMsg.Elements("Statistic").Select(s => new XElement(s)));
                    return new XElement("Statistics", new XAttribute("Added", argMsg.Elements("Statistic").Count()));
                case "GetStatistics":
                    XElement query = argMsg.Element("Statistic");
                    string[] keys = { "StatType", "Application", "Operator" };
                    return new XElement("Statistics", ovStatistics
                        .Where(s => keys.All(k => query.Attribute(k) == null || string.Equals((string)s.Attribute(k), (string)query.Attribute(k), StringComparison.OrdinalIgnoreCase)))
                        .OrderBy(s => (string)s.Attribute("SystemDate") + ((string)s.Attribute("StartTime")).PadLeft(6, '0')));
                case "AuditDetail":
                    File.AppendAllText(Path.Combine(ovRunFolder, "audit.log"), string.Format("{0} {1} {2} {3}{4}",
                        (string)argMsg.Attribute("Date"), (string)argMsg.Attribute("AuditMessage"), operatorName,
                        (string)argMsg.Attribute("AuditParameters"), Environment.NewLine));
                    return new XElement("AuditDetail", "OK");
                case "GetLicense":
                    argError = "Licence server not available";
                    return null;
                default:
                    argError = "Unknown function " + (string)argMsg.Attribute("Func");
                    return null;
            }
        }
    }
}
