/*
 * Tests call the supplier-session and token routes of the in-process site and check what they
 * answer against SessionMaster rows. Answer asserts a 200 status and returns the raw body. Some
 * routes wrap that body as a JSON string, while GenrateSession returns it as is.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Insurance.Tests
{
    /// <summary>
    /// Supplier sessions (CreateSession, GenrateSession) and the Akasa token (createtoken), through the airline service
    /// stand-ins.
    /// </summary>
    public class SessionTests
    {
        static string Answer(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        [Theory]
        [InlineData("POST", "api/AirindiaExpress/CreateSession", "IX")]
        [InlineData("GET", "api/FixedDeparture/CreateSession", "AirIQ")]
        [InlineData("GET", "api/Mystifly/CreateSession", "MYSTIFLY")]
        public void SupplierSessionIsDerivedFromTheRequestAndRecorded(string method, string path, string type)
        {
            // Each call sends the same tagged enquiry id with a different UID, using the HTTP
            // method given by the case.
            string Call(string uid) => JsonConvert.DeserializeObject<string>(Answer(
                Site.InProcess.SendAsync(new HttpRequestMessage(new HttpMethod(method), path + "?id=S-" + type + Db.Tag + "&UID=" + uid)).Result));
            string first = Call("U1");
            // Two UIDs on the same enquiry must yield different signatures.
            Assert.NotEqual(first, Call("U2"));
            var rows = Db.Query("SELECT Signature, UID FROM SessionMaster WHERE EnquiryNo = @p0 AND Type = @p1 ORDER BY Id", "S-" + type + Db.Tag, type);
            // DataTable.Select keeps the rows for UID U1, and exactly one must exist, holding the
            // first signature.
            Assert.Equal(new[] { first }, rows.Select("UID = 'U1'").Select(r => (string)r["Signature"]));
            // Two calls must leave two rows, one per UID.
            Assert.Equal(2, rows.Rows.Count);
        }

        [Fact]
        public void GenrateSessionOpensAnIndigoSessionForTheRecord()
        {
            string session = Answer(Site.InProcess.PostAsync("api/TravelAPI/GenrateSession?RecID=71", null).Result);
            // Rows[0] throws when no session row has the answered signature.
            var row = Db.Query("SELECT Type, UID FROM SessionMaster WHERE Signature = @p0", session).Rows[0];
            Assert.Equal("IN", row["Type"]);
            Assert.Equal("71", row["UID"]);
        }

        [Fact]
        public void CreateTokenAnswersTheTokenOfThePostedCredentials()
        {
            string first = JsonConvert.DeserializeObject<string>(Answer(Site.InProcess.GetAsync("api/TravelAPI/createtoken").Result));
            // The answer is a JSON string whose content is itself a JSON object, and its token
            // must be 32 uppercase hex characters.
            Assert.Matches("^[0-9A-F]{32}$", (string)JObject.Parse(first)["data"]["token"]);
        }
    }
}
