/*
 * Plain data holders and an XML conversion helper. ASDInfobase holds site, origin and user names.
 * SuspenseData holds a list of queue numbers, and WebAidpsRestrictionData holds site, origin, work
 * sources and a central-site flag. AidpsASDDisplayInfo bundles a restriction object and an
 * infobase with a text field of application restrictions. XmlSerializerHelper turns any such class
 * into a UTF-8 XML string and back, and it shares no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Xml;
using System.IO;

namespace AidpsBaseFlags
{
    public class ASDInfobase
    {

        private string ovSiteName;
        private string ovOriginName;
        private string ovUserName;

        public string SiteName
        {
            get { return ovSiteName; }
            set { ovSiteName = value; }
        }

        public string OriginName
        {
            get { return ovOriginName; }
            set { ovOriginName = value; }
        }

        public string UserName
        {
            get { return ovUserName; }
            set { ovUserName = value; }
        }

    }

    /// <summary>
    /// Carries a list of queue numbers, which the constructor creates empty so callers can add
    /// without a null check.
    /// </summary>
    public class SuspenseData
    {
        private List<int> ovQueues;

        public SuspenseData()
        {
            ovQueues = new List<int>();
        }

        public List<int> Queues
        {
            get { return ovQueues; }
            set { ovQueues = value; }
        }

        /// <summary>
        /// Returns an empty string when there are no queues; for queues 3 and 7 it gives "List of
        /// Queues: 3,7".
        /// </summary>
        public override string ToString()
        {
            string strResult = "";
            if (Queues.Count > 0)
            {
                if (strResult.Length > 0)
                {
                    strResult += ", ";
                }
                strResult += string.Format("List of Queues: {0}", string.Join(",", Queues.ToArray()));
            }

            return strResult;
        }
    }

    public class WebAidpsRestrictionData
    {
        private int ovSiteID;
        private int ovOrigin;
        private List<int> ovWorksources;

        private bool ovCentralSite;


        /// <summary>
        /// Sets CentralSite to false and leaves SiteID and Origin at 0, but creates no Worksources
        /// list, so a caller using this constructor has to assign the list before adding to it.
        /// </summary>
        public WebAidpsRestrictionData()
        {
            ovCentralSite = false;
        }

        /// <summary>
        /// Creates an empty Worksources list; CentralSite keeps the bool default of false.
        /// </summary>
        public WebAidpsRestrictionData(int argSiteID, int argOrigin)
        {
            ovSiteID = argSiteID;
            ovOrigin = argOrigin;

            ovWorksources = new List<int>();
        }

        public int SiteID
        {
            get { return ovSiteID; }
            set { ovSiteID = value; }
        }

        public int Origin
        {
            get { return ovOrigin; }
            set { ovOrigin = value; }
        }

        public List<int> Worksources
        {
            get { return ovWorksources; }
            set { ovWorksources = value; }
        }

        public bool CentralSite
        {
            get { return ovCentralSite; }
            set { ovCentralSite = value; }
        }

    }

    public class AidpsASDDisplayInfo
    {
        public WebAidpsRestrictionData ASDInfo;
        public ASDInfobase Infobase;

        public string ApplicationRestrictions;

        /// <summary>
        /// Creates both parts so neither field starts null; ASDInfo comes from the parameterless
        /// constructor, so its Worksources is still null.
        /// </summary>
        public AidpsASDDisplayInfo()
        {
            ASDInfo = new WebAidpsRestrictionData();
            Infobase = new ASDInfobase();
            ApplicationRestrictions = "";
        }
    }

    #region XmlSerializerHelper

    public class XmlSerializerHelper
    {
        /// <summary>
        /// Encodes the XML text as UTF-8 into a memory stream and reads it back with XmlSerializer
        /// for T. Unlike ToXML, it catches nothing, so malformed XML or a type mismatch throws to
        /// the caller.
        /// </summary>
        public static T From<T>(string argXml) where T : class, new()
        {
            T returnObject;

            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(argXml);
            MemoryStream stream = new MemoryStream();
            stream.Write(byteArray, 0, byteArray.Length);
            // Rewinds the stream after writing; otherwise the reader would start at the end and
            // find no document.
            stream.Position = 0;
            XmlTextReader reader = new XmlTextReader(stream);
            // With no resolver, references to external resources in the document are not fetched.
            reader.XmlResolver = null;

            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            returnObject = (T)xmlSerializer.Deserialize(reader);

            return returnObject;
        }

        /// <summary>
        /// Serializes obj to a UTF-8 string without a byte-order mark. Any exception during
        /// serialization returns null instead of throwing, so callers must check for null.
        /// </summary>
        public static string ToXML<T>(T obj)
        {
            try
            {
                MemoryStream ms = new MemoryStream();

                // create encoding and XmlTextWriter instances
                System.Text.UTF8Encoding encoding = new UTF8Encoding();
                XmlTextWriter writer = new XmlTextWriter(ms, new UTF8Encoding(false));

                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));

                System.Xml.Serialization.XmlSerializerNamespaces xs = new System.Xml.Serialization.XmlSerializerNamespaces();
                // An empty prefix mapped to an empty namespace stops the serializer from adding
                // its default xsi and xsd namespace declarations to the root element.
                xs.Add("", "");
                xmlSerializer.Serialize(writer, obj, xs);

                ms = writer.BaseStream as MemoryStream;
                // ToArray copies every byte written to the stream whatever its current position.
                var byteArray = ms.ToArray();
                return encoding.GetString(byteArray);
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
    #endregion
}
