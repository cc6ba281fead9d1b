/*
 * Builds the data for one booked ticket from a multi-table DataSet loaded by enquiry number, and
 * separately fetches a token from a remote service. GetBookingDetails1 reads the tables by
 * position. Table 0 gives the booking fields and one flight per row, table 1 gives passengers, and
 * each passenger gets seats from table 3 and add-ons from table 4. Tables 6, 2 and 7 give
 * per-sector fare breakups. While mapping, it builds one text string that is drawn as two QR
 * images. createtoken posts a fixed JSON body and returns the raw reply.
 */
using InsuranceDAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Data;
using InsuranceDataContract;
using RestSharp;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using InsuranceCommon;
using System.Xml;
using System.Web.UI.WebControls;
using System.Security.Policy;
using System.Web.Security;
using QRCoder;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing.QrCode;
using ZXing;
using System.Linq.Expressions;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {
        /// <summary>
        /// Every path, including failures, answers HTTP 200 with a JSON TicketImageResponse, so
        /// callers must check ErrorMessage rather than the status code. Table 5 is never read;
        /// tables 0 to 4, 6 and 7 must all exist, or the indexing throws and the catch returns the
        /// generic error.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetBookingDetails1(string Enquiryno = "")
        {
            try
            {
                TicketImageResponse response = new TicketImageResponse();
                DataSet details = new DataSet();

                details = quoteDAO.GetBookingDetails1(Enquiryno);

                if (details != null)
                {

                    // Only table 0 is checked for rows; empty passenger, seat or fare tables just
                    // give empty lists.
                    if (details.Tables[0].Rows.Count > 0)
                    {

                        // Holds the text encoded in both QR images. It is built in loop order,
                        // passengers first and then sectors, e.g. "Pax :A
                        // B,Sector:DEL-BOM,Seatno:12C,PNR:X1,Airline:AB,flgno:101", so reordering
                        // the loops changes the encoded content.
                        string qr = "";
                        // Comes from the first row only. DateTime.Parse uses the current culture,
                        // and a null or unreadable value throws into the catch.
                        response.BookingDate = DateTime.Parse(details.Tables[0].Rows[0]["BookingDateTime"].ToString()).ToString("dd-MM-yyyy HH:mm:ss");
                        response.BookingStatus = details.Tables[0].Rows[0]["BookingStatus"].ToString();
                        response.Enquiryno = Enquiryno;
                        response.ErrorMessage = "";
                        response.Barcode = "";
                        response.PaymentStatus = "";


                        // Each passenger row from table 1 becomes one PaxList, in table order.
                        response.paxes = new List<PaxList>();

                        for (int i = 0; i < details.Tables[1].Rows.Count; i++)
                        {
                            PaxList pax = new PaxList();
                            pax.Firstname = details.Tables[1].Rows[i]["Fname"].ToString();
                            pax.Lastname = details.Tables[1].Rows[i]["Lname"].ToString();
                            pax.PaxType = details.Tables[1].Rows[i]["Paxtypecode"].ToString();
                            pax.Title = details.Tables[1].Rows[i]["title"].ToString();
                            qr = qr + "Pax :" + pax.Firstname + " " + pax.Lastname;
                            pax.PaxSeats = new List<Seats1>();
                            for (int j = 0; j < details.Tables[3].Rows.Count; j++)
                            {
                                // Both pax numbers are upper-cased before comparing, so seats
                                // match regardless of case. A passenger with no matching seat row
                                // keeps an empty PaxSeats list.
                                if (details.Tables[3].Rows[j]["paxnumber"].ToString().ToUpper() == details.Tables[1].Rows[i]["paxnumber"].ToString().ToUpper())
                                {
                                    Seats1 st = new Seats1();
                                    st.Seatno = details.Tables[3].Rows[j]["Seatno"].ToString();
                                    st.Sector = details.Tables[3].Rows[j]["Sector"].ToString();
                                    qr = qr + ",Sector:" + st.Sector + ",Seatno:" + st.Seatno;
                                    pax.PaxSeats.Add(st);
                                }
                            }

                            pax.ssrsectors = new List<TicketSSRSector>();

                            // Distinct sectors are taken from all of table 4, not just this
                            // passenger's rows. Every passenger therefore gets one TicketSSRSector
                            // per sector, with an empty SSRlist where they have no add-ons.
                            DataView view1 = new DataView(details.Tables[4]);
                            DataTable secdetails = view1.ToTable(true, "Sector"); // 2nd parameter is for column(s) name

                            for (int sc = 0; sc < secdetails.Rows.Count; sc++)
                            {
                                TicketSSRSector ssr = new TicketSSRSector();
                                // Clone copies only the schema, so ImportRow can then add the
                                // selected rows to an otherwise empty table.
                                DataTable secwisessr = details.Tables[4].Clone();

                                // Keeps only the add-on rows for the current sector whose paxkey
                                // equals this passenger's upper-cased pax number.
                                foreach (DataRow item in details.Tables[4].Select("sector='" + secdetails.Rows[sc]["Sector"].ToString() + "' and paxkey='" + details.Tables[1].Rows[i]["Paxnumber"].ToString().ToUpper() + "'"))
                                {                                  
                                        secwisessr.ImportRow(item);                                                                       
                                }
                                ssr.Sector = secdetails.Rows[sc]["Sector"].ToString();
                                ssr.SSRlist = new List<SSRList>();

                                for (int sssr = 0; sssr < secwisessr.Rows.Count; sssr++)
                                {
                                    SSRList ssrl = new SSRList();
                                    ssrl.SSRCode = secwisessr.Rows[sssr]["AddonCode"].ToString();
                                    ssrl.SSRDescription = secwisessr.Rows[sssr]["AddonDetail"].ToString();
                                    ssr.SSRlist.Add(ssrl);
                                }
                                pax.ssrsectors.Add(ssr);
                            }



                            response.paxes.Add(pax);
                        }



                        response.sectors = new List<SectorsList>();

                        // Each row of table 0 becomes its own SectorsList holding exactly one
                        // flight; rows are not grouped by sector name.
                        for (int i = 0; i < details.Tables[0].Rows.Count; i++)
                        {
                            string[] secseg = details.Tables[0].Rows[i]["Sector"].ToString().Split('-');
                            SectorsList sec = new SectorsList();

                            // Both the record locator and the ticket number take the AirlinePnr
                            // column.
                            sec.RecordLocator = details.Tables[0].Rows[i]["AirlinePnr"].ToString();
                            sec.Ticketno = details.Tables[0].Rows[i]["AirlinePnr"].ToString();
                            sec.SectorName = details.Tables[0].Rows[i]["Sector"].ToString();
                        
                            sec.flights = new List<FlightsList>();
                            qr = qr + ",PNR:" + sec.RecordLocator;

                            FlightsList fl = new FlightsList();
                            fl.AirlineCode = details.Tables[0].Rows[i]["AirlineCode"].ToString();
                            fl.AirlineName = details.Tables[0].Rows[i]["AirlineName"].ToString();
                            qr = qr + ",Airline:" + fl.AirlineCode;
                            fl.ArrDate = DateTime.Parse(details.Tables[0].Rows[i]["arrdate"].ToString()).ToString("dd-MM-yyyy");
                            fl.ArrivalAirport = details.Tables[0].Rows[i]["Arrival"].ToString();
                            fl.ArrTerminal = details.Tables[0].Rows[i]["ArrTerminal"].ToString();
                            fl.ArrTime = details.Tables[0].Rows[i]["ArrTime"].ToString();
                            fl.ClassName = details.Tables[0].Rows[i]["classofservice"].ToString();
                            fl.CraftType = details.Tables[0].Rows[i]["eqipno"].ToString();
                            fl.DepartureAirport = details.Tables[0].Rows[i]["Departure"].ToString();
                            fl.DepDate = DateTime.Parse(details.Tables[0].Rows[i]["Depdate"].ToString()).ToString("dd-MM-yyyy");
                            fl.DepTerminal = details.Tables[0].Rows[i]["DepTerminal"].ToString();
                            fl.DepTime = details.Tables[0].Rows[i]["DepTime"].ToString();
                            fl.FareBasis = details.Tables[0].Rows[i]["FareBasis"].ToString();
                            // This is overwritten on every row, so the response carries the
                            // BookingAmount of the last row in table 0.
                            response.BookingAmount = details.Tables[0].Rows[i]["BookingAmount"].ToString();
                            fl.Flightno = details.Tables[0].Rows[i]["Flgno"].ToString();


                            // Departure and arrival moments are built as the date (at midnight)
                            // plus the hour and minute taken from the separate time column, so any
                            // seconds in the time are dropped.
                            int houd = DateTime.Parse(details.Tables[0].Rows[i]["DepTime"].ToString()).Hour;
                            int mindt = DateTime.Parse(details.Tables[0].Rows[i]["DepTime"].ToString()).Minute;
                            string depttime22 = DateTime.Parse(details.Tables[0].Rows[i]["Depdate"].ToString()).AddHours(houd).AddMinutes(mindt).ToString("yyyy-MM-dd HH:mm:ss");
                            int harr = DateTime.Parse(details.Tables[0].Rows[i]["ArrTime"].ToString()).Hour;
                            int marr = DateTime.Parse(details.Tables[0].Rows[i]["ArrTime"].ToString()).Minute;
                            string arrtime22 = DateTime.Parse(details.Tables[0].Rows[i]["arrdate"].ToString()).AddHours(harr).AddMinutes(marr).ToString("yyyy-MM-dd HH:mm:ss");

                            // Example: departure day D at 22:15 and arrival day D+1 at 00:45 give
                            // a 2h30m span, so the duration is "2:30". Minutes are not padded, so
                            // 2h05m gives "2:5". Only the Hours and Minutes components are used,
                            // so a 25-hour span shows as "1:0".
                            TimeSpan tsd = DateTime.Parse(arrtime22) - DateTime.Parse(depttime22);
                            string duration = tsd.Hours + ":" + tsd.Minutes;
                            fl.FlightDuration = duration;

                            qr = qr + ",flgno:" + fl.Flightno;
                            sec.flights.Add(fl);

                            response.sectors.Add(sec);

                        }

                        response.FlightFare = new List<TicketFlightFares>();
                        // One TicketFlightFares entry is made per row of table 6. If a sector has
                        // no charge rows in table 2, its entry keeps a null Sector and an empty
                        // farebreakups list.
                        for (int fl = 0; fl < details.Tables[6].Rows.Count; fl++)
                        {
                            TicketFlightFares flfare = new TicketFlightFares();
                            DataTable secfare = new DataTable();
                            secfare = details.Tables[2].Clone();
                            DataRow[] found1sal1 = details.Tables[2].Select("Sector='" + details.Tables[6].Rows[fl]["Sector"].ToString() + "'");
                            foreach (DataRow item in found1sal1)
                            {
                                 secfare.ImportRow(item);
                            }
                          
                            flfare.farebreakups = new List<Farebreakup>();
                            if (secfare.Rows.Count > 0)
                            {

                                flfare.Sector = details.Tables[6].Rows[fl]["Sector"].ToString();
                                decimal amtbase = 0;
                                decimal amtyq = 0;
                                decimal amtgst = 0;
                                decimal amtothers = 0;
                                decimal amtssr = 0;

                                DataTable dtssr = details.Tables[7].Clone();
                                foreach (DataRow item in details.Tables[7].Select("sector='" + flfare.Sector + "'"))
                                {
                                    dtssr.ImportRow(item);
                                }
                                if (dtssr.Rows.Count > 0)
                                {
                                    // Only the first table 7 row for the sector is used as the SSR
                                    // fee. An unreadable amount leaves it at 0.
                                    decimal.TryParse(dtssr.Rows[0]["Amount"].ToString(), out amtssr );

                                }
                                for (int fd = 0; fd < secfare.Rows.Count; fd++)
                                {
                                    
                                    // Charges are sorted in this order: code BASIC or an empty
                                    // code counts as base, exactly YQ counts as YQ, any code
                                    // containing GST counts as GST, and everything else is Others.
                                    // Amounts that fail TryParse add 0.
                                    if (secfare.Rows[fd]["ChargeCode"].ToString ().ToUpper ()=="BASIC" || secfare.Rows[fd]["ChargeCode"].ToString ().ToUpper ().Length == 0)
                                    {
                                        decimal baseamt = 0;
                                        decimal.TryParse(secfare.Rows[fd]["Amount"].ToString(), out baseamt);
                                        amtbase = amtbase + baseamt;
                                    }
                                    else if (secfare.Rows[fd]["ChargeCode"].ToString().ToUpper() == "YQ")
                                    {
                                        decimal yqamt = 0;
                                        decimal.TryParse(secfare.Rows[fd]["Amount"].ToString(), out yqamt);
                                        amtyq = amtyq + yqamt;
                                    }
                                    else if (secfare.Rows[fd]["ChargeCode"].ToString().ToUpper().Contains("GST"))
                                    {
                                        decimal gstamt = 0;
                                        decimal.TryParse(secfare.Rows[fd]["Amount"].ToString(), out gstamt);
                                        amtgst = amtgst + gstamt;
                                    }
                                    else 
                                    {
                                        decimal oamt = 0;
                                        decimal.TryParse(secfare.Rows[fd]["Amount"].ToString(), out oamt);
                                        amtothers = amtothers + oamt;
                                    }
                                }



                                // Always six entries in fixed order, with Total as their sum.
                                // Example: base 3000, YQ 500, GST 180, others 120 and SSR 250 give
                                // a Total Fare of 4050.
                                Farebreakup base1 = new Farebreakup();
                                base1.Farename = "Base Fare";
                                base1.Farevalue = amtbase.ToString();
                                flfare.farebreakups.Add(base1);
                                Farebreakup yq = new Farebreakup();
                                yq.Farename = "YQ";
                                yq.Farevalue = amtyq.ToString();
                                flfare.farebreakups.Add(yq);
                                Farebreakup gst = new Farebreakup();
                                gst.Farename = "GST";
                                gst.Farevalue = amtgst.ToString();
                                flfare.farebreakups.Add(gst);
                                Farebreakup others = new Farebreakup();
                                others.Farename = "Others";
                                others.Farevalue = amtothers.ToString();
                                flfare.farebreakups.Add(others);
                                Farebreakup amtssr1 = new Farebreakup();
                                amtssr1.Farename = "SSR Fee";
                                amtssr1.Farevalue = amtssr.ToString();
                                flfare.farebreakups.Add(amtssr1);
                                Farebreakup total = new Farebreakup();
                                total.Farename = "Total Fare";
                                total.Farevalue =(amtbase+amtyq+amtgst+amtothers+amtssr).ToString();
                                flfare.farebreakups.Add(total);
                              
                            }
                            response.FlightFare.Add(flfare);

                        }


                        // The qr text is drawn with QRCoder at error-correction level Q and 20
                        // pixels per module. The bitmap is turned into bytes and stored as base64
                        // in QrCode; the usings dispose the generator, the data and the image.
                        using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
                        using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(qr, QRCodeGenerator.ECCLevel.Q))
                        using (QRCode qrCode = new QRCode(qrCodeData))
                        using (Bitmap qrCodeImage = qrCode.GetGraphic(20))
                        {
                            byte[] ba = ImageToByteArray(qrCodeImage);
                            string BinaryDatauploadFile_1 = Convert.ToBase64String(ba);
                            response.QrCode = BinaryDatauploadFile_1;
                        }

                        // A second rendering of the same text is made with ZXing, again as a QR
                        // code despite the Barcode field name. The writer targets 300 by 100 with
                        // a margin of 10, and the result is saved as PNG and base64-encoded.
                        var writer = new BarcodeWriter
                        {
                            Format = BarcodeFormat.QR_CODE,
                            Options = new ZXing.Common.EncodingOptions
                            {
                                Width = 300,
                                Height = 100,
                                Margin = 10
                            }
                        };
                        Bitmap bm = writer.Write(qr);
                        string a1 = "";
                        using (MemoryStream memory = new MemoryStream())
                        {
                            bm.Save(memory, ImageFormat.Png);
                            byte[] bytes = memory.ToArray();
                            a1 = Convert.ToBase64String(bytes);
                        }
                        response.Barcode = a1;



                        // A single fixed notice entry is attached to every successful response; it
                        // does not depend on the booking data.
                        response.informationDescrip = new List<InformationData>();
                        InformationData inf = new InformationData();
                        inf.InformationHeading = "Data Protection Notice";
                        inf.information = new List<informationDetails>();
                        informationDetails det = new informationDetails();
                        det.ClassName = "";
                        det.Details = "Your personal data will be processed in accordance with the applicable carriers privacy policy and, where your booking is made via a reservation system provider (GDS), with its privacy policy. These are available at http://www.iatatravelcenter.com/privacy or from the carrier or GDS directly. You should read this documentation, which applies to your booking and specifies, for example, how your personal data is collected, stored, used, disclosed and transferred.";
                        inf.information.Add(det);
                        response.informationDescrip.Add(inf);
                        
                    }
                    else
                    {
                        // The DataSet came back but table 0 had no rows.
                        response.ErrorMessage = "Details Error Please Contact to Support";
                    }
                }
                else
                {
                    // The data layer returned no DataSet at all.
                    response.ErrorMessage = "Error Occured";
                }

                var msg = Request.CreateResponse(HttpStatusCode.OK);

                // The response is serialized by hand with Newtonsoft (indented) and sent as UTF-8
                // JSON, so Web API content negotiation plays no part in the format.
                string data = JsonConvert.SerializeObject(response, Newtonsoft.Json.Formatting.Indented);

                msg.Content = new StringContent(data, System.Text.Encoding.UTF8, "application/json");

                return msg;

            }
            catch (Exception)
            {
                // Any exception is swallowed here, and a fresh response carrying only ErrorMessage
                // is returned, so partly built data is never sent.
                TicketImageResponse errorResponse = new TicketImageResponse();
                errorResponse.ErrorMessage = "Error Occured";
                var errorMsg = Request.CreateResponse(HttpStatusCode.OK);
                string errorData = JsonConvert.SerializeObject(errorResponse, Newtonsoft.Json.Formatting.Indented);
                errorMsg.Content = new StringContent(errorData, System.Text.Encoding.UTF8, "application/json");
                return errorMsg;
            }
        }

        /// <summary>
        /// Posts a fixed credentials body to the /v2/token path on the base URL from app settings,
        /// falling back to a built-in address when the setting is absent. The response body is
        /// returned as-is, with no status check, so an error body or a null content reaches the
        /// caller unchanged.
        /// </summary>
        [HttpGet]
        public string createtoken()
        {
            string jsonString = "{\"credentials\": {\"username\": \"YOUR_USERNAME\", \"password\": \"YOUR_PASSWORD\", \"domain\": \"EXT\"}}";
            string Path = "/v2/token";
            RestClient client1 = new RestClient(System.Configuration.ConfigurationManager.AppSettings["AkasaTokenBaseUrl"] ?? "https://tbnk-reyalrb.qp.akasaair.com/api/nsk");
            
            client1.AddDefaultHeader("Accept", "*/*");
            // An empty User-Agent is sent by default on every request from this client.
            client1.AddDefaultHeader("User-Agent", "");
            // ServicePointManager.SecurityProtocol is process-wide, so this assignment changes
            // which protocols are allowed for all later outgoing connections in the application,
            // not just this call. It must run before Execute to take effect here.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            var request = new RestRequest(Path, Method.Post);
            // With ParameterType.RequestBody, the name argument acts as the content type, so the
            // JSON string is sent as the raw body with the application/json type.
            request.AddParameter("application/json", jsonString, ParameterType.RequestBody);
            RestResponse res = client1.Execute(request);
            string pageContent = res.Content;
            return pageContent;
        } 
    }


}
