/*
 * Smoke tests of the site's routing and hosting. A route reached by its action name returns a QR
 * code whose image decodes back to the posted text. An unknown action yields 404. The hosted site
 * reports the loopback address as the caller's address.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Xunit;
using ZXing;

namespace Insurance.Tests
{
    public class StartTests
    {
        [Fact]
        public void RoutingByActionAnswersTheQrCodeRoute()
        {
            var response = Site.InProcess.PostJson("api/TravelAPI/GetQrCode", "{\"content\":\"DEL-BOM 2AD\"}");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // The body is a JSON string holding base64 image bytes, so it is deserialized before
            // its bytes become the bitmap the barcode reader scans.
            string base64 = JsonConvert.DeserializeObject<string>(response.Content.ReadAsStringAsync().Result);
            using (var bitmap = new Bitmap(new MemoryStream(Convert.FromBase64String(base64))))
            {
                Assert.Equal("DEL-BOM 2AD", new BarcodeReader().Decode(bitmap).Text);
            }
        }

        [Fact]
        public void UnknownActionIsNotFound()
        {
            Assert.Equal(HttpStatusCode.NotFound, Site.InProcess.GetAsync("api/TravelAPI/NoSuchAction").Result.StatusCode);
        }

        [Fact]
        public void HostedSiteAnswersTheCallersAddress()
        {
            var response = Site.Hosted.GetAsync("api/TravelAPI/getIpAddress").Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("127.0.0.1", JsonConvert.DeserializeObject<string>(response.Content.ReadAsStringAsync().Result));
        }
    }
}
