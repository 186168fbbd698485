/*
 * Calls the portal's rule code directly instead of through pages. It covers Global's list of
 * signed-on users, the launcher's tile layout, the ticket and XML serialization helpers,
 * SuspenseData's text and the cache preload. WebServiceReplyTests is in the "Sites" collection
 * because its calls go to the running web service. There it checks how AidpsWebServiceAPI turns
 * the replies into records and out values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AidpsBaseFlags;
using LaunchPad;
using Xunit;
using TicketDataHelper = SetUpRoles.SetUpRoles.TicketDataHelper;
using TicketUserData = SetUpRoles.SetUpRoles.TicketUserData;

namespace Security.Tests
{
    /// <summary>The rules the jobs rest on, called in-process.</summary>
    public class RuleTests
    {
        [Fact]
        public void SignedOnUserListAdmitsLimitsValidatesAndRemovesSessions()
        {
            string message;
            // The number is the limit on concurrent users: 1000 admits this user, and 0 refuses a
            // new one further down.
            Assert.True(Global.CheckSignedOnUsers("listuser", 1000, "s0", out message));
            Assert.Equal("", message);
            // User names match without regard to case. Adding a session that is already there
            // still returns true, and the message says so.
            Assert.True(Global.CheckSignedOnUsers("LISTUSER", 1000, "s0", out message));
            Assert.Equal("Session already there. Session:s0. ", message);
            for (int i = 1; i < 10; i++)
                Assert.True(Global.CheckSignedOnUsers("listuser", 1000, "s" + i, out message));
            // s0 to s9 are 10 sessions, which is the per-user limit, so the eleventh is refused.
            Assert.False(Global.CheckSignedOnUsers("listuser", 1000, "s10", out message));
            Assert.StartsWith("Current user logged in too many times concurrently", message);
            // With a limit of 0, a user not yet in the list is refused.
            Assert.False(Global.CheckSignedOnUsers("otheruser", 0, "x", out message));
            Assert.Equal("Too many conncurrent users logged into the system", message);

            // Validation also ignores case and accepts any session held for the user.
            Assert.True(Global.ValidateCurrentSession("ListUser", "s3", out message));
            // s10 was refused earlier, so it is not a valid session.
            Assert.False(Global.ValidateCurrentSession("listuser", "s10", out message));
            Assert.Equal("User session not valid. Another user with the same name may have logged on", message);
            // An unknown user fails validation with an empty message, unlike a known user with a
            // wrong session.
            Assert.False(Global.ValidateCurrentSession("nobodyhere", "s1", out message));
            Assert.Equal("", message);

            // Removing a session returns false while the user still has other sessions.
            Assert.False(Global.RemoveUserFromList("listuser", "s3", out message));
            Assert.False(Global.ValidateCurrentSession("listuser", "s3", out message));
            // Removes s0 to s8 apart from s3, which is already gone, so only s9 is left.
            for (int i = 0; i < 9; i++)
                if (i != 3)
                    Global.RemoveUserFromList("listuser", "s" + i, out message);
            // Removing the last session returns true, and the user leaves the list.
            Assert.True(Global.RemoveUserFromList("listuser", "s9", out message));
            Assert.False(Global.ValidateCurrentSession("listuser", "s9", out message));
            // With the user gone, validation gives the same empty message as for an unknown user.
            Assert.Equal("", message);
        }

        [Fact]
        public void LayOutPlacesTilesInTheFixedGridOrder()
        {
            Dictionary<int, string> layout = new LayOut().GetLayout("ignored");
            // Each key is a tile count, and its value lists the grid positions to use, in order.
            Assert.Equal("3", layout[1]);
            Assert.Equal("2,3,4", layout[3]);
            Assert.Equal("2,3,4,8,9,10,5,6,7", layout[9]);
            // There is no layout for 19 tiles.
            Assert.False(layout.ContainsKey(19));
            // For every count, the first count positions are distinct, so no two tiles share a
            // slot.
            Assert.All(layout, l => Assert.Equal(l.Key, l.Value.Split(',').Take(l.Key).Distinct().Count()));
            // Each position used must exist as a divPos element in the launcher page's markup,
            // which is read from the source tree under Sites.Top.
            string markup = System.IO.File.ReadAllText(System.IO.Path.Combine(Sites.Top, "src/LaunchPad/Launcher.aspx"));
            Assert.All(layout.Values.SelectMany(v => v.Split(',')), p => Assert.Contains("id=\"divPos" + p + "\"", markup));
        }

        [Fact]
        public void TicketDataRoundTripsAndRejectsOtherXml()
        {
            // Applications keeps its pipe separator through the round trip.
            TicketUserData data = new TicketUserData { SessionID = "S1", Applications = "apertaWS|apertaWC", TokenId = "T", Roles = "APPLICATIONS=APERTAWS,", Source = "1" };
            TicketUserData back = TicketDataHelper.DeserialiseData(TicketDataHelper.SerialiseData(data));
            // UserData was never set and comes back as "".
            Assert.Equal(new[] { "S1", "apertaWS|apertaWC", "T", "APPLICATIONS=APERTAWS,", "1", "" },
                new[] { back.SessionID, back.Applications, back.TokenId, back.Roles, back.Source, back.UserData });
            // XML with a different root element throws InvalidOperationException; ThrowsAny also
            // accepts types derived from it.
            Assert.ThrowsAny<InvalidOperationException>(() => TicketDataHelper.DeserialiseData("<Other />"));
        }

        [Fact]
        public void XmlSerializerHelperWritesPlainXmlThatReadsBack()
        {
            AidpsASDDisplayInfo idi = new AidpsASDDisplayInfo { ASDInfo = new WebAidpsRestrictionData(3, 20) { CentralSite = true } };
            idi.ASDInfo.Worksources.AddRange(new[] { 3, 12 });
            idi.Infobase.SiteName = "South Branch";
            string xml = XmlSerializerHelper.ToXML(idi);
            // The helper writes no namespace declarations but keeps the XML declaration.
            Assert.DoesNotContain("xmlns", xml);
            Assert.StartsWith("<?xml", xml);
            AidpsASDDisplayInfo back = XmlSerializerHelper.From<AidpsASDDisplayInfo>(xml);
            // The list, the flag and the nested SiteName all come back from the XML.
            Assert.Equal(new[] { 3, 12 }, back.ASDInfo.Worksources);
            Assert.True(back.ASDInfo.CentralSite);
            Assert.Equal("South Branch", back.Infobase.SiteName);
            Assert.ThrowsAny<InvalidOperationException>(() => XmlSerializerHelper.From<AidpsASDDisplayInfo>("<SuspenseData />"));
            // XmlSerializer cannot handle a Dictionary, and ToXML returns null for it instead of
            // throwing.
            Assert.Null(XmlSerializerHelper.ToXML<object>(new Dictionary<int, int>()));
        }

        [Fact]
        public void SuspenseDataListsItsQueuesOrNothing()
        {
            // With no queues, ToString gives "" rather than the bare label.
            Assert.Equal("", new SuspenseData().ToString());
            SuspenseData data = new SuspenseData();
            data.Queues.AddRange(new[] { 3, 7 });
            Assert.Equal("List of Queues: 3,7", data.ToString());
        }

        [Fact]
        public void PreWarmCachePreloadRunsWhenCalled()
        {
            // Preloading with no entries must finish without throwing.
            new PreWarmCache().Preload(new string[0]);
        }
    }

    /// <summary>AidpsWebServiceAPI's reading of the web service's replies, against the running stand-in.</summary>
    [Collection("Sites")]
    public class WebServiceReplyTests
    {
        [Fact]
        public void PermissionsGiveRolesQueuesSiteOriginAndWorkSources()
        {
            AidpsWebServiceAPI.AidpsPermissionsRecord r;
            // The second argument names the application whose permissions are read.
            Assert.True(AidpsWebServiceAPI.AidpsWs_SignOnRoles("lwilson", "WEB SUPERVISOR", out r));
            // This user is not floating, so Floating comes back "".
            Assert.Equal(new[] { "SUPERVISE", "1,4", "2", "10", "3,12", "" }, new[] { r.Roles, r.ListOfQueues, r.SiteId, r.Origin, r.WorkSource, r.Floating });
            // An unknown user makes the call return false.
            Assert.False(AidpsWebServiceAPI.AidpsWs_SignOnRoles("nobody", "WEB APPS", out r));

            string apps, site, origin, siteName, workSource, floating;
            // The SSO lookup needs no password, and it marks this user as floating with "1".
            Assert.True(AidpsWebServiceAPI.AidpsWs_SSOUserExists("lfloat", out apps, out site, out origin, out siteName, out workSource, out floating));
            Assert.Equal(new[] { "WEB CAPTURE", "3", "20", "1" }, new[] { apps, site, origin, floating });
            Assert.False(AidpsWebServiceAPI.AidpsWs_SignOn("lwilson", "bad", out apps, out site, out origin, out siteName, out workSource, out floating));
            // On a failed sign-on, the error text comes back through the applications out value.
            Assert.Equal("Invalid operator or password", apps);
        }

        [Fact]
        public void LastSignOnPadsTheStartTimeAndIsEmptyWithoutStatistics()
        {
            // The five-digit StartTime 70501 must be padded to 070501 to read as 07:05:01.
            Assert.True(AidpsWebServiceAPI.GenericProcessMessage("<WebDCB><Msg Func=\"AddStatistic\"><Statistic Application=\"82\" StatType=\"1\" Operator=\"padtest\" SystemDate=\"20260102\" StartTime=\"70501\" EndTime=\"70501\" /></Msg></WebDCB>"));
            DateTime expected = new DateTime(2026, 1, 2, 7, 5, 1);
            // The expected text is built with the current culture's short formats, so the check
            // holds under any culture.
            Assert.Equal(expected.ToShortDateString() + " - " + expected.ToShortTimeString(), AidpsWebServiceAPI.GetLastSignOn("padtest"));
            // A user with no recorded statistics gets "".
            Assert.Equal("", AidpsWebServiceAPI.GetLastSignOn("neversignedon"));
            // A function the web service does not know makes GenericProcessMessage return false.
            Assert.False(AidpsWebServiceAPI.GenericProcessMessage("<WebDCB><Msg Func=\"NoSuchFunction\" /></WebDCB>"));
        }

        [Fact]
        public void SiteListsNameSitesAndOriginsAndFindTheCentralSite()
        {
            string siteName, originName;
            Assert.True(AidpsWebServiceAPI.GetSiteId("2", "20", out siteName, out originName));
            Assert.Equal(new[] { "North Branch", "Mail Room" }, new[] { siteName, originName });
            // An unknown site id gives an empty site name, yet the origin is still named, so the
            // two lookups are independent.
            AidpsWebServiceAPI.GetSiteId("99", "10", out siteName, out originName);
            Assert.Equal(new[] { "", "Counter" }, new[] { siteName, originName });
            Assert.Equal("1", Global.ovCentral);
            // Global.ovCentral and GetCentralSiteId agree on the central site.
            Assert.Equal("1", AidpsWebServiceAPI.GetCentralSiteId());
            List<Tuple<string, string>> sites;
            Assert.True(AidpsWebServiceAPI.GetAllSites(out sites));
            // Each tuple holds the site name first, then its id.
            Assert.Equal(Tuple.Create("South Branch", "3"), sites.Last());
            // GetLicenseDetails gives "", which matches the empty licence days the launcher's
            // handler returns.
            Assert.Equal("", AidpsWebServiceAPI.GetLicenseDetails());
        }
    }
}
