/*
 * Reads a booking document in JSON with System.Text.Json and turns it into calls to the class's
 * insert helpers, all keyed by the enquiry number passed in. SavePNR treats every root property as
 * one booking and turns numeric codes into text labels. It calls InsertBookingDetails once per
 * segment and InsertBookingDetailsPax once per passenger while it reads. Add-on, seat and fare
 * rows are collected in three in-memory DataTables and passed to InsertBookingDetailsAddons,
 * InsertBookingDetailsSeats and insBookingDetailsfare only after the whole document is read. Many
 * locals outlive a single segment or booking, so the order of reads decides which values reach
 * each call.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml.XPath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using InsuranceCommon;
using System.Data.SqlClient;
using System.Xml.Schema;


namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        /// <summary>
        /// INSERT PNR Details
        /// </summary>
        public void SavePNR(string Json, string Enquiryno)
        {
            // Any exception stops parsing, is logged and is not rethrown, so the caller cannot
            // tell success from failure. Booking and passenger rows are written during parsing,
            // while add-ons, seats and fares are only buffered. A failure part way through
            // therefore leaves booking and passenger rows with none of the buffered rows.
            try
            {
                // These tables only buffer rows until every root entry has been parsed, and they
                // are written out at the end of the method. Every column is text, so amounts are
                // stored as decimal.ToString() output, whose format follows the current culture.
                DataTable dtaddons = new System.Data.DataTable();
                // Each add-on row is one non-tax charge from one charge group of one passenger.
                // The enquiry number is the method argument and is repeated on every row; it is
                // not read from the JSON.
                dtaddons.Columns.Add("Enquiryno", typeof(String));
                dtaddons.Columns.Add("PaxKey", typeof(String));
                dtaddons.Columns.Add("AddonCode", typeof(String));
                dtaddons.Columns.Add("AddonDetail", typeof(String));
                dtaddons.Columns.Add("Amount", typeof(String));

                // Each seat row is one passenger on one segment. Sector is the only column that
                // links the row to a segment, and Paxkey is the only column that links it to a
                // passenger.
                DataTable dtseats = new System.Data.DataTable();
                dtseats.Columns.Add("Enquiryno", typeof(String));
                dtseats.Columns.Add("Paxkey", typeof(String));
                dtseats.Columns.Add("Seatno", typeof(String));
                dtseats.Columns.Add("Sector", typeof(String));

                // The fares loop fills these columns by name, and the final loop reads them back
                // by name. A column renamed in one place must be renamed in the other, or the
                // lookup throws and the error is only logged.
                DataTable dtFare = new System.Data.DataTable();
                dtFare.Columns.Add("Enquiryno", typeof(String));
                dtFare.Columns.Add("fareBasis", typeof(String));
                dtFare.Columns.Add("fareClass", typeof(String));
                dtFare.Columns.Add("classservice", typeof(String));
                dtFare.Columns.Add("productclass", typeof(String));
                dtFare.Columns.Add("travelcls", typeof(String));
                dtFare.Columns.Add("Amount", typeof(String));
                dtFare.Columns.Add("Code", typeof(String));
                dtFare.Columns.Add("Detail", typeof(String));
                dtFare.Columns.Add("Sector", typeof(String));
                dtFare.Columns.Add("Downgrade", typeof(String));
                dtFare.Columns.Add("Isgoverning", typeof(String));
                dtFare.Columns.Add("Farekey", typeof(String));
                dtFare.Columns.Add("fareapptype", typeof(String));
                dtFare.Columns.Add("fareseq", typeof(String));
                dtFare.Columns.Add("inoutbound", typeof(String));
                dtFare.Columns.Add("farestatus", typeof(String));
                dtFare.Columns.Add("isalotmktfare", typeof(String));
                dtFare.Columns.Add("rulenumber", typeof(String));

                // Malformed JSON throws here, before any insert helper has run. Nothing is written
                // for that call and only the error log entry remains. A null Json argument also
                // throws at this point.
                System.Text.Json.JsonDocument doc = System.Text.Json.JsonDocument.Parse(Json);
                System.Text.Json.JsonElement root = doc.RootElement;
                // These are declared outside the root loop. A value set while reading one root
                // entry stays in place for a later entry that lacks the property, unless it is
                // assigned again.
                string recordLocator = "";
                string BookingStatus = "";
                string paidstatus = "";
                string ownercarriercode = "";
                string bookeddate = "";
                string paymenttype = "";
                string bookedby = "";
                string bookbydept = "";
                string bkey = "";
                string proestatus = "";
                // Both amounts start as the text "0". A booking with no breakdown, or a breakdown
                // without these two properties, passes "0" instead of an empty string, unless an
                // earlier root entry set a value.
                string PaymentAmount = "0";
                string BookingAmount = "0";
                string Email = "";
                string passengerKey = "", Seatno = "", Sector = "", companyName = "", First = "", Last = "";
                string identifier = "", cabinOfService = "", classOfService = "", fareClassOfService = "", fareBasisCode = "", productClass = "", travelClassCode = "";
                string departureTimeUtc = "", arrivalTimeUtc = "", Capacity = "", legDepartureTimeUtc = "", legArrivalTimeUtc = "";
                // These flags start with no value. Definite assignment still holds, because the
                // segment loop assigns all seven before InsertBookingDetails reads them, and
                // nothing outside that loop reads them.
                bool isstandby, isconfirming, isconfirmingexternal, isblocked, ishosted, ischangeofgauge, isinternational;
                // Both values come only from legs. A segment with no legs array passes whatever
                // the previous segment's last leg left, or false for the first segment.
                bool ischangeofdirection = false, subjtogovtapproval = false;
                string CodeShareIndicator = "", PortRestriction = "", equiptype = "", PassengerTypeCode = "", isinterlinejourney = "";
                string departureTerminal = "", arrivalTerminal = "", sold = "";
                // BankCharges holds a running total as text across every passenger and every root
                // entry. Each charge group converts it back with Convert.ToDecimal, adds the
                // group's total and taxes, and stores the sum with ToString again.
                string ProrationCode = "", BankCharges = "0";

                // These passenger and contact fields also persist across root entries. A later
                // booking whose contact has no phone keeps the previous booking's number.
                string paxtitle = "";
                string paxdob = "";
                string customernumber = "";
                string PhoneNo = "";

                // Each property of the root object is treated as one booking, whatever its name. A
                // root that is an array or a scalar makes EnumerateObject throw, and the method
                // only logs the error.
                foreach (var element in root.EnumerateObject())
                {
                    // flightObject must be a JSON object. If it is an array or a scalar, the first
                    // TryGetProperty throws InvalidOperationException and parsing stops in the
                    // catch block.
                    var flightObject = element.Value;
                    // Unlike the variables declared above the loop, these are reset for every root
                    // entry. A booking that lacks one of them passes an empty string or false,
                    // never the previous booking's value.
                    bool selfservicemoveavailable = false, changeallowed = false;
                    string currencycode = "", systemcode = "", groupName = "", profileStatus = "";
                    string numericRecordLocator = "", parentRecordLocator = "", modifiedAgentId = "";

                    // The property is optional, but when it is present it must be a JSON true or
                    // false. A string such as "true" makes GetBoolean throw.
                    if (flightObject.TryGetProperty("selfServiceMoveAvailable", out var selfservice))
                        selfservicemoveavailable = selfservice.GetBoolean();
                    // These three properties are required; GetProperty throws if one is missing. A
                    // JSON null yields a null string.
                    currencycode = flightObject.GetProperty("currencyCode").GetString();
                    systemcode = flightObject.GetProperty("systemCode").GetString();
                    groupName = flightObject.GetProperty("groupName").GetString();

                    // recordLocator is optional. If it is absent, the booking rows reuse the
                    // locator from an earlier root entry, or pass an empty string for the first
                    // one.
                    if (flightObject.TryGetProperty("recordLocator", out var recordLocatorElement))
                       recordLocator = recordLocatorElement.GetString();
                    if (flightObject.TryGetProperty("locators", out var locatorElement))
                    {
                        // When locators is present, both numeric and parent locators are required
                        // inside it. A missing one throws, while a JSON null passes a null string
                        // into the booking row.
                        numericRecordLocator = locatorElement.GetProperty("numericRecordLocator").GetString();
                        parentRecordLocator = locatorElement.GetProperty("parentRecordLocator").GetString();
                    }
                    if (flightObject.TryGetProperty("info", out var infoElement))
                    {
                        // bookedDate is stored as the raw string from the JSON. Segment dates are
                        // parsed and reformatted, but this one is not, so its format depends
                        // entirely on the source.
                        bookeddate = infoElement.GetProperty("bookedDate").GetString();
                        ownercarriercode = infoElement.GetProperty("owningCarrierCode").GetString();
                        // The agent id is read as a 64-bit integer and stored as text. A
                        // non-numeric value throws.
                        modifiedAgentId = Convert.ToString(infoElement.GetProperty("modifiedAgentId").GetInt64());
                        // changeAllowed, status, paidStatus, priceStatus and profileStatus are all
                        // required once info exists. Each number must fit Int32, or GetInt32
                        // throws.
                        changeallowed = infoElement.GetProperty("changeAllowed").GetBoolean();
                        // status is turned into text straight away. Only the label reaches
                        // InsertBookingDetails, so the numeric code is not kept in any row.
                        var status1 = infoElement.GetProperty("status").GetInt32();
                        // Only status 2 counts as Confirmed; every other value, including
                        // unexpected ones, is stored as Hold.
                        if (status1 == 2) BookingStatus = "Confirmed";
                        else BookingStatus = "Hold";
                        // Example: a paidStatus of 1 gives "FullPaid", 0 gives "UnderPaid", 2
                        // gives "OverPaid", and 9 gives an empty string.
                        var paidstatus1 = infoElement.GetProperty("paidStatus").GetInt32();
                        // Values outside 0 to 2 give an empty status rather than an error.
                        if (paidstatus1 == 1)
                            paidstatus = "FullPaid";
                        else if (paidstatus1 == 0)
                            paidstatus = "UnderPaid";
                        else if (paidstatus1 == 2)
                            paidstatus = "OverPaid";
                        else
                            paidstatus = "";

                        // Anything other than 2 or 1 is stored as INVALID.
                        var priceStatus = infoElement.GetProperty("priceStatus").GetInt32();
                        if (priceStatus == 2)
                            proestatus = "VALID";
                        else if (priceStatus == 1)
                            proestatus = "OVERRIDE";
                        else
                            proestatus = "INVALID";

                        // profileStatus is reset for each root entry, so a value outside 0 to 7 is
                        // stored as an empty string.
                        var profileStatus1 = infoElement.GetProperty("profileStatus").GetInt32();
                        if (profileStatus1 == 0)
                            profileStatus = "Default";
                        else if (profileStatus1 == 1)
                            profileStatus = "KnownIndividual";
                        else if (profileStatus1 == 2)
                            profileStatus = "ResolutionGroup";
                        else if (profileStatus1 == 3)
                            profileStatus = "SelecteeGroup";
                        else if (profileStatus1 == 4)
                            profileStatus = "NotUsed";
                        else if (profileStatus1 == 5)
                            profileStatus = "FailureGroup";
                        else if (profileStatus1 == 6)
                            profileStatus = "RandomSelectee";
                        else if (profileStatus1 == 7)
                            profileStatus = "Exempt";
                    }
                    // bookingKey is optional and is passed to every segment row as bkey. A booking
                    // without one reuses the previous booking's key.
                    if (flightObject.TryGetProperty("bookingKey", out var BkeyElement))
                        bkey = BkeyElement.GetString();

                    if (flightObject.TryGetProperty("sales", out var salesElement))
                    {
                        // Both source fields are required once the source object is present.
                        // organizationCode ends up in bookbydept, which is passed to
                        // InsertBookingDetails.
                        if (salesElement.TryGetProperty("source", out var sourceElement))
                        {
                            bookedby = sourceElement.GetProperty("agentCode").GetString();
                            bookbydept = sourceElement.GetProperty("organizationCode").GetString();
                        }
                    }
                    // breakdown is optional. Without it, no add-on rows are created for this
                    // booking and the two amount strings keep their earlier values.
                    if (flightObject.TryGetProperty("breakdown", out var breakdownElement))
                    {
                        if (breakdownElement.TryGetProperty("balanceDue", out var balanceDueElement))
                            PaymentAmount = balanceDueElement.GetDecimal().ToString();
                        if (breakdownElement.TryGetProperty("totalAmount", out var totalAmountElement))
                            BookingAmount = totalAmountElement.GetDecimal().ToString();
                        if (breakdownElement.TryGetProperty("passengers", out var paxElement))
                        {
                            // breakdown.passengers is an object whose property names are ignored.
                            // The key that tags each add-on row comes from the passengerKey value
                            // inside each entry.
                            foreach (var jsonProperty1 in paxElement.EnumerateObject())
                            {
                                var jsonValue = jsonProperty1.Value;
                                // This key is copied into every add-on row of the passenger. It
                                // links those rows to the passenger rows only if it equals the
                                // passengerKey read from the passengers section further down.
                                string passengerKey1 = jsonValue.GetProperty("passengerKey").GetString();
                                var services = jsonValue.GetProperty("services");

                                // JsonValueKind.Null has the name "Null", so this skips only an
                                // explicit JSON null. GetProperty above still throws when the
                                // property is absent altogether, so all seven charge groups must
                                // be present on every passenger, even if only as null.
                                if (services.ValueKind.ToString().ToUpper() != "NULL")
                                {
                                    // When the group is present and not null, total and taxes are
                                    // required numbers. Missing either one throws before any of
                                    // this group's charges are buffered.
                                    decimal ptotal = services.GetProperty("total").GetDecimal();
                                    decimal ptaxes = services.GetProperty("taxes").GetDecimal();

                                    // Example: BankCharges "0" with a services total of 500 and
                                    // taxes of 90 becomes "590". A seats group with a total of 300
                                    // and taxes of 54 then makes it "944".
                                    BankCharges = (Convert.ToDecimal(BankCharges) + ptotal + ptaxes).ToString();

                                    // charges must be an array. An empty array adds no add-on
                                    // rows, but the group's total and taxes have already been
                                    // added to BankCharges.
                                    foreach (var charge in services.GetProperty("charges").EnumerateArray())
                                    {
                                        decimal pamount = charge.GetProperty("amount").GetDecimal();
                                        string pcode = charge.GetProperty("code").GetString();
                                        string pdetail = charge.GetProperty("detail").GetString();
                                        // CGST, SGST and IGST are tax lines and are left out of
                                        // the add-on rows; the comparison ignores case, so "cgst"
                                        // is skipped as well. If a group has charges BAG 500 and
                                        // IGST 90, only BAG 500 is stored. A charge without a code
                                        // throws here because pcode is null.
                                        if (pcode.ToUpper() != "CGST" && pcode.ToUpper() != "SGST" && pcode.ToUpper() != "IGST")
                                        {
                                            DataRow drrw = dtaddons.NewRow();
                                            drrw["Enquiryno"] = Enquiryno;
                                            drrw["PaxKey"] = passengerKey1;
                                            drrw["AddonCode"] = pcode;
                                            drrw["AddonDetail"] = pdetail;
                                            // The amount is the charge's own amount, not the group
                                            // total. Taxes kept out of the add-on rows still count
                                            // in BankCharges through the group's taxes figure.
                                            drrw["Amount"] =pamount.ToString();
                                            dtaddons.Rows.Add(drrw);
                                        }
                                    }
                                }
                                // Each group below (specialServices, seats, upgrades, spoilage,
                                // nameChanges, convenience, infant) follows the same pattern as
                                // services: it may be null, but it must exist. Each non-tax charge
                                // in it becomes one add-on row for this passenger.
                                var specialServices = jsonValue.GetProperty("specialServices");
                                if (specialServices.ValueKind.ToString().ToUpper() != "NULL")
                                {
                                    decimal ptotal = specialServices.GetProperty("total").GetDecimal();
                                    decimal ptaxes = specialServices.GetProperty("taxes").GetDecimal();

                                    BankCharges = (Convert.ToDecimal(BankCharges) + ptotal + ptaxes).ToString();

                                    foreach (var charge in specialServices.GetProperty("charges").EnumerateArray())
                                    {
                                        decimal pamount = charge.GetProperty("amount").GetDecimal();
                                        string pcode = charge.GetProperty("code").GetString();
                                        string pdetail = charge.GetProperty("detail").GetString();
                                        if (pcode.ToUpper() != "CGST" && pcode.ToUpper() != "SGST" && pcode.ToUpper() != "IGST")
                                        {
                                            DataRow drrw = dtaddons.NewRow();
                                            drrw["Enquiryno"] = Enquiryno;
                                            drrw["PaxKey"] = passengerKey1;
                                            drrw["AddonCode"] = pcode;
                                            drrw["AddonDetail"] = pdetail;
                                            drrw["Amount"] = pamount.ToString();
                                            dtaddons.Rows.Add(drrw);
                                        }
                                    }
                                }
                                // These are seat charges, stored as add-ons with their money. Seat
                                // numbers are read separately from passengerSegment inside each
                                // segment and go to the seat table.
                                var seat = jsonValue.GetProperty("seats");
                                if (seat.ValueKind.ToString().ToUpper() != "NULL")
                                {
                                    decimal ptotal = seat.GetProperty("total").GetDecimal();
                                    decimal ptaxes = seat.GetProperty("taxes").GetDecimal();

                                    BankCharges = (Convert.ToDecimal(BankCharges) + ptotal + ptaxes).ToString();

                                    foreach (var charge in seat.GetProperty("charges").EnumerateArray())
                                    {
                                        decimal pamount = charge.GetProperty("amount").GetDecimal();
                                        string pcode = charge.GetProperty("code").GetString();
                                        string pdetail = charge.GetProperty("detail").GetString();

                                        if (pcode.ToUpper() != "CGST" && pcode.ToUpper() != "SGST" && pcode.ToUpper() != "IGST")
                                        {
                                            DataRow drrw = dtaddons.NewRow();
                                            drrw["Enquiryno"] = Enquiryno;
                                            drrw["PaxKey"] = passengerKey1;
                                            drrw["AddonCode"] = pcode;
                                            drrw["AddonDetail"] = pdetail;
                                            drrw["Amount"] = pamount.ToString();
                                            dtaddons.Rows.Add(drrw);
                                        }
                                    }
                                }
                                var upgrades = jsonValue.GetProperty("upgrades");
                                if (upgrades.ValueKind.ToString().ToUpper() != "NULL")
                                {
                                    decimal ptotal = upgrades.GetProperty("total").GetDecimal();
                                    decimal ptaxes = upgrades.GetProperty("taxes").GetDecimal();

                                    BankCharges = (Convert.ToDecimal(BankCharges) + ptotal + ptaxes).ToString();

                                    foreach (var charge in upgrades.GetProperty("charges").EnumerateArray())
                                    {
                                        decimal pamount = charge.GetProperty("amount").GetDecimal();
                                        string pcode = charge.GetProperty("code").GetString();
                                        string pdetail = charge.GetProperty("detail").GetString();
                                        if (pcode.ToUpper() != "CGST" && pcode.ToUpper() != "SGST" && pcode.ToUpper() != "IGST")
                                        {
                                            DataRow drrw = dtaddons.NewRow();
                                            drrw["Enquiryno"] = Enquiryno;
                                            drrw["PaxKey"] = passengerKey1;
                                            drrw["AddonCode"] = pcode;
                                            drrw["AddonDetail"] = pdetail;
                                            drrw["Amount"] = pamount.ToString();
                                            dtaddons.Rows.Add(drrw);
                                        }
                                    }
                                }
                                var spoilage = jsonValue.GetProperty("spoilage");
                                if (spoilage.ValueKind.ToString().ToUpper() != "NULL")
                                {
                                    decimal ptotal = spoilage.GetProperty("total").GetDecimal();
                                    decimal ptaxes = spoilage.GetProperty("taxes").GetDecimal();

                                    BankCharges = (Convert.ToDecimal(BankCharges) + ptotal + ptaxes).ToString();

                                    foreach (var charge in spoilage.GetProperty("charges").EnumerateArray())
                                    {
                                        decimal pamount = charge.GetProperty("amount").GetDecimal();
                                        string pcode = charge.GetProperty("code").GetString();
                                        string pdetail = charge.GetProperty("detail").GetString();
                                        if (pcode.ToUpper() != "CGST" && pcode.ToUpper() != "SGST" && pcode.ToUpper() != "IGST")
                                        {
                                            DataRow drrw = dtaddons.NewRow();
                                            drrw["Enquiryno"] = Enquiryno;
                                            drrw["PaxKey"] = passengerKey1;
                                            drrw["AddonCode"] = pcode;
                                            drrw["AddonDetail"] = pdetail;
                                            drrw["Amount"] = pamount.ToString();
                                            dtaddons.Rows.Add(drrw);
                                        }
                                    }
                                }
                                var namechange = jsonValue.GetProperty("nameChanges");
                                if (namechange.ValueKind.ToString().ToUpper() != "NULL")
                                {
                                    decimal ptotal = namechange.GetProperty("total").GetDecimal();
                                    decimal ptaxes = namechange.GetProperty("taxes").GetDecimal();

                                    BankCharges = (Convert.ToDecimal(BankCharges) + ptotal + ptaxes).ToString();

                                    foreach (var charge in namechange.GetProperty("charges").EnumerateArray())
                                    {
                                        decimal pamount = charge.GetProperty("amount").GetDecimal();
                                        string pcode = charge.GetProperty("code").GetString();
                                        string pdetail = charge.GetProperty("detail").GetString();
                                        if (pcode.ToUpper() != "CGST" && pcode.ToUpper() != "SGST" && pcode.ToUpper() != "IGST")
                                        {
                                            DataRow drrw = dtaddons.NewRow();
                                            drrw["Enquiryno"] = Enquiryno;
                                            drrw["PaxKey"] = passengerKey1;
                                            drrw["AddonCode"] = pcode;
                                            drrw["AddonDetail"] = pdetail;
                                            drrw["Amount"] = pamount.ToString();
                                            dtaddons.Rows.Add(drrw);
                                        }
                                    }
                                }
                                var convenience = jsonValue.GetProperty("convenience");
                                if (convenience.ValueKind.ToString().ToUpper() != "NULL")
                                {
                                    decimal ptotal = convenience.GetProperty("total").GetDecimal();
                                    decimal ptaxes = convenience.GetProperty("taxes").GetDecimal();

                                    BankCharges = (Convert.ToDecimal(BankCharges) + ptotal + ptaxes).ToString();

                                    foreach (var charge in convenience.GetProperty("charges").EnumerateArray())
                                    {
                                        decimal pamount = charge.GetProperty("amount").GetDecimal();
                                        string pcode = charge.GetProperty("code").GetString();
                                        string pdetail = charge.GetProperty("detail").GetString();
                                        if (pcode.ToUpper() != "CGST" && pcode.ToUpper() != "SGST" && pcode.ToUpper() != "IGST")
                                        {
                                            DataRow drrw = dtaddons.NewRow();
                                            drrw["Enquiryno"] = Enquiryno;
                                            drrw["PaxKey"] = passengerKey1;
                                            drrw["AddonCode"] = pcode;
                                            drrw["AddonDetail"] = pdetail;
                                            drrw["Amount"] = pamount.ToString();
                                            dtaddons.Rows.Add(drrw);
                                        }
                                    }
                                }
                                // Infant charges are stored under the key of the passenger entry
                                // that holds them. No separate passenger key is read for the
                                // infant.
                                var infant = jsonValue.GetProperty("infant");
                                if (infant.ValueKind.ToString().ToUpper() != "NULL")
                                {
                                    decimal ptotal = infant.GetProperty("total").GetDecimal();
                                    decimal ptaxes = infant.GetProperty("taxes").GetDecimal();

                                    BankCharges = (Convert.ToDecimal(BankCharges) + ptotal + ptaxes).ToString();

                                    foreach (var charge in infant.GetProperty("charges").EnumerateArray())
                                    {
                                        decimal pamount = charge.GetProperty("amount").GetDecimal();
                                        string pcode = charge.GetProperty("code").GetString();
                                        string pdetail = charge.GetProperty("detail").GetString();
                                        if (pcode.ToUpper() != "CGST" && pcode.ToUpper() != "SGST" && pcode.ToUpper() != "IGST")
                                        {
                                            DataRow drrw = dtaddons.NewRow();
                                            drrw["Enquiryno"] = Enquiryno;
                                            drrw["PaxKey"] = passengerKey1;
                                            drrw["AddonCode"] = pcode;
                                            drrw["AddonDetail"] = pdetail;
                                            drrw["Amount"] = pamount.ToString();
                                            dtaddons.Rows.Add(drrw);
                                        }
                                    }
                                }
                            }

                        }
                    }


                    if (flightObject.TryGetProperty("typeOfSale", out var typeofSaleelemnt))
                    {
                        if (typeofSaleelemnt.TryGetProperty("promotionCode", out var PromoCodeelemnt))
                            paymenttype = PromoCodeelemnt.GetString();
                    }
                    // contacts is keyed by contact type letters, and only "P" and "G" are read. A
                    // booking with neither keeps the email, company, phone and customer number of
                    // an earlier root entry.
                    if (flightObject.TryGetProperty("contacts", out var contactselemnt))
                    {
                        if (contactselemnt.TryGetProperty("P", out var PElement))
                        {
                            // Once "P" exists, emailAddress, companyName and phoneNumbers are all
                            // required. An empty phone array leaves PhoneNo with its previous
                            // value.
                            Email = PElement.GetProperty("emailAddress").GetString();
                            companyName = PElement.GetProperty("companyName").GetString();
                            // Only the first phone number of the primary contact is kept.
                            foreach (var phone in PElement.GetProperty("phoneNumbers").EnumerateArray())
                            {
                                PhoneNo = phone.GetProperty("number").GetString();
                                break;
                            }
                        }
                        // The customer number comes from the "G" contact, while email, company and
                        // phone come from "P".
                        if(contactselemnt.TryGetProperty("G", out var GElement))
                        {
                            // customerNumber is required once "G" exists. A JSON null passes a
                            // null string on to every booking row of this root entry.
                            customernumber = GElement.GetProperty("customerNumber").GetString();
                        }
                    }
                    // journeys is required. An empty array produces no booking rows for this root
                    // entry, although its passengers are still inserted below.
                    var journeys = flightObject.GetProperty("journeys");
                    var e = journeys.EnumerateArray();
                    foreach (var jsonValue in e)
                    {
                        string Stops = "";
                        // GetUInt32 throws for a negative or fractional stop count.
                        Stops = Convert.ToString(jsonValue.GetProperty("stops").GetUInt32());
                        // flightType must fit Int32. Its label is stored in isinterlinejourney and
                        // passed to every segment row of the journey.
                        var journeyFlightType = jsonValue.GetProperty("flightType").GetInt32();
                        // Codes 0 to 5 are mapped; any other code leaves the value from the
                        // previous journey.
                        if (journeyFlightType == 0)
                            isinterlinejourney = "NONE";
                        else if (journeyFlightType == 1)
                            isinterlinejourney = "NonStop";
                        else if (journeyFlightType == 2)
                            isinterlinejourney = "Through";
                        else if (journeyFlightType == 3)
                            isinterlinejourney = "Direct";
                        else if (journeyFlightType == 4)
                            isinterlinejourney = "Connect";
                        else if (journeyFlightType == 5)
                            isinterlinejourney = "ALL";

                        // Reusing e here does not disturb the journey loop, because the outer
                        // foreach took its own copy of the enumerator when it started. Reassigning
                        // e only sets up the segment loop below.
                        e = jsonValue.GetProperty("segments").EnumerateArray();
                        foreach (var segment in e)
                        {
                            // designator is required and must hold origin, destination, arrival
                            // and departure. These feed Sector and the four date and time values
                            // below.
                            var designator = segment.GetProperty("designator");
                            // The flags are reset for each segment, so no value leaks from the
                            // previous segment. Each property below is still required.
                            isstandby = false; isconfirming = false; isconfirmingexternal = false; isblocked = false; ishosted = false; ischangeofgauge = false; isinternational = false;
                            // These labels are reset for each segment, so a code outside the
                            // mapped range gives an empty string rather than the previous
                            // segment's label.
                            string channelType ="", flightreference = "", segmenttype = "", status = "";
                            isstandby = segment.GetProperty("isStandby").GetBoolean();
                            isconfirming = segment.GetProperty("isConfirming").GetBoolean();
                            isconfirmingexternal = segment.GetProperty("isConfirmingExternal").GetBoolean();
                            isblocked = segment.GetProperty("isBlocked").GetBoolean();
                            ishosted = segment.GetProperty("isHosted").GetBoolean();
                            ischangeofgauge = segment.GetProperty("isChangeOfGauge").GetBoolean();
                            isinternational = segment.GetProperty("international").GetBoolean();
                            // flightReference is passed as is; a JSON null passes a null string.
                            flightreference = segment.GetProperty("flightReference").GetString();

                            // All three codes are required and must fit Int32. Each is turned into
                            // text by the chains below, and only the text reaches the booking row.
                            var segmentChannelType= segment.GetProperty("channelType").GetInt32();
                            var segmentsegmenttype= segment.GetProperty("segmentType").GetInt32();
                            var segmentstatus = segment.GetProperty("status").GetInt32();

                            // Channel codes 0 to 7 are mapped; any other code leaves an empty
                            // string.
                            if (segmentChannelType == 0)
                                channelType = "Default";
                            else if (segmentChannelType == 1)
                                channelType = "Direct";
                            else if (segmentChannelType == 2)
                                channelType = "Web";
                            else if (segmentChannelType == 3)
                                channelType = "Gds";
                            else if (segmentChannelType == 4)
                                channelType = "Api";
                            else if (segmentChannelType == 5)
                                channelType = "DigitalApi";
                            else if (segmentChannelType == 6)
                                channelType = "DigitalWeb";
                            else if (segmentChannelType == 7)
                                channelType = "NDC";
                            // Segment type codes 0 to 5 are mapped; any other code leaves an empty
                            // string.
                            if (segmentsegmenttype == 0)
                                segmenttype = "Normal";
                            else if (segmentsegmenttype == 1)
                                segmenttype = "CodeShareOperating";
                            else if (segmentsegmenttype == 2)
                                segmenttype = "CodeShareMarketing";
                            else if (segmentsegmenttype == 3)
                                segmenttype = "InterlineOutbound";
                            else if (segmentsegmenttype == 4)
                                segmenttype = "InterlineInbound";
                            else if (segmentsegmenttype == 5)
                                segmenttype = "Passive";
                            // Status codes 0 to 10 are mapped; any other code leaves an empty
                            // string.
                            if (segmentstatus == 0)
                                status = "UnknownStatus";
                            else if (segmentstatus == 1)
                                status = "UnableToConfirmSegment";
                            else if (segmentstatus == 2)
                                status = "UnableToSellSegment";
                            else if (segmentstatus == 3)
                                status = "HeldPending";
                            else if (segmentstatus == 4)
                                status = "WaitListConfirmed";
                            else if (segmentstatus == 5)
                                status = "HeldUnconfirmed";
                            else if (segmentstatus == 6)
                                status = "HeldConfirmed";
                            else if (segmentstatus == 7)
                                status = "HeldConfirmed";
                            else if (segmentstatus == 8)
                                status = "Confirming";
                            else if (segmentstatus == 9)
                                status = "ConfirmingWaitList";
                            else if (segmentstatus == 10)
                                status = "ConfirmedTimeChange";

                            // Sector is "origin-destination", for example "AAA-BBB". It is the
                            // only value that ties fare and seat rows to their segment, so two
                            // segments with the same origin and destination cannot be told apart
                            // in those rows.
                            Sector = string.Concat(designator.GetProperty("origin").GetString(), "-", designator.GetProperty("destination").GetString());
                            // DateTime.Parse uses the current culture. If the string carries an
                            // offset, Parse converts it to local time despite the Utc in the
                            // variable names. The date and the time of day are stored in separate
                            // fields, so a departure at "06:30:00" gives departuretime "06:30:00"
                            // and departureTimeUtc only the date part.
                            arrivalTimeUtc = DateTime.Parse(designator.GetProperty("arrival").GetString()).ToString("yyyy-MM-dd");
                            departureTimeUtc = DateTime.Parse(designator.GetProperty("departure").GetString()).ToString("yyyy-MM-dd");
                            // The same arrival string is parsed again to take its time part. Both
                            // parses use the same culture, so date and time come from one
                            // consistent reading of the string.
                            string arrivaltime = DateTime.Parse(designator.GetProperty("arrival").GetString()).ToString("HH:mm:ss");
                            string departuretime = DateTime.Parse(designator.GetProperty("departure").GetString()).ToString("HH:mm:ss");

                            var identifierelement = segment.GetProperty("identifier");
                            // identifier is a nested object with its own identifier and
                            // carrierCode properties, both required.
                            identifier = identifierelement.GetProperty("identifier").GetString();
                            // This overwrites the owning carrier read from info, so the booking
                            // row carries the carrier of the segment being inserted.
                            ownercarriercode = identifierelement.GetProperty("carrierCode").GetString();
                            cabinOfService = segment.GetProperty("cabinOfService").GetString();

                            // fares is optional. A segment without fares adds no fare rows, and
                            // its booking row reuses the fare-level fields of the previous fare
                            // read, possibly from an earlier segment or booking.
                            if (segment.TryGetProperty("fares", out var fareelement))
                            {
                                // Each service charge of each passenger fare becomes its own fare
                                // row. One fare with two passenger fares of three charges each
                                // gives six rows. The fare-level fields keep the last fare's
                                // values for the booking row.
                                foreach (var farelist in fareelement.EnumerateArray())
                                {
                                    // The local value goes into this fare's rows, and
                                    // classOfService keeps the last value for the booking row. The
                                    // two agree only within the current fare.
                                    var classOfService1 = farelist.GetProperty("classOfService").GetString();
                                    classOfService = classOfService1;
                                    fareClassOfService = farelist.GetProperty("fareClassOfService").GetString();
                                    fareBasisCode = farelist.GetProperty("fareBasisCode").GetString();
                                    productClass = farelist.GetProperty("productClass").GetString();
                                    travelClassCode = farelist.GetProperty("travelClassCode").GetString();
                                    bool isgoverning = farelist.GetProperty("isGoverning").GetBoolean();
                                    bool downgradeAvailable = farelist.GetProperty("downgradeAvailable").GetBoolean();
                                    // farekey is the only fare row value that ties service charges
                                    // to one fare, since passenger keys are not stored in fare
                                    // rows.
                                    string farekey = farelist.GetProperty("fareKey").GetString();

                                    // passengerFares and serviceCharges are required arrays. Rows
                                    // from different passenger fares differ only by their charge
                                    // values and their order in the table.
                                    foreach (var passengerfare in farelist.GetProperty("passengerFares").EnumerateArray())
                                    {
                                        foreach (var serviceCharges in passengerfare.GetProperty("serviceCharges").EnumerateArray())
                                        {
                                            decimal famount = 0;
                                            // amount must be a JSON number. A charge's code and
                                            // detail may be null; a null or empty detail is
                                            // replaced by "Basic".
                                            famount = serviceCharges.GetProperty("amount").GetDecimal();
                                            string fcode = serviceCharges.GetProperty("code").GetString();
                                            string fdetail = serviceCharges.GetProperty("detail").GetString();
                                            // A charge with a null or empty detail is taken as the
                                            // base fare, and both its code and detail are stored
                                            // as "Basic".
                                            if (fdetail == null || fdetail == "")
                                            {
                                                fdetail = "Basic";
                                                fcode = "Basic";
                                            }
                                            // Amount is stored with decimal.ToString(), so it
                                            // follows the current culture like the other amounts.
                                            DataRow drrw = dtFare.NewRow();
                                            drrw["Enquiryno"] = Enquiryno;
                                            drrw["fareBasis"] = fareBasisCode;
                                            drrw["fareClass"] = fareClassOfService;
                                            drrw["classservice"] = classOfService1;
                                            drrw["productclass"] = productClass;
                                            drrw["travelcls"] = travelClassCode;
                                            drrw["Amount"] = famount.ToString();
                                            drrw["Code"] = fcode;
                                            drrw["Detail"] = fdetail;
                                            drrw["Sector"] = Sector;
                                            drrw["Farekey"] = farekey;
                                            dtFare.Rows.Add(drrw);
                                        }
                                    }
                                }
                            }
                            // passengerSegment is optional. A segment without it writes no seat
                            // rows at all, not even empty ones.
                            if (segment.TryGetProperty("passengerSegment", out var paxsegment))
                            {
                                // One seat row is written per passenger per segment, even when the
                                // passenger has no seats array.
                                foreach(var paxs1 in paxsegment.EnumerateObject())
                                {
                                    var paxs = paxs1.Value;
                                    // The seat row's passenger key comes from inside each entry;
                                    // the property name of the entry is ignored.
                                    string paxkey = paxs.GetProperty("passengerKey").GetString();
                                    // Seatno is shared across iterations, so it is cleared for
                                    // each passenger. Without this, a passenger with no seats
                                    // would inherit the seat of the passenger before.
                                    Seatno = "";
                                    // Only the first seat's unitDesignator is kept; any further
                                    // seats are ignored.
                                    if(paxs.TryGetProperty("seats",out var seatsElement))
                                    {
                                        foreach(var seatItem in seatsElement.EnumerateArray())
                                        {
                                            // unitDesignator is required on the first seat, and a
                                            // JSON null stores a null seat number in the row.
                                            Seatno = seatItem.GetProperty("unitDesignator").GetString();
                                            break;
                                        }
                                    }
                                    DataRow drrw = dtseats.NewRow();
                                    drrw["Enquiryno"] = Enquiryno;
                                    drrw["Paxkey"] = paxkey;
                                    drrw["Seatno"] = Seatno;
                                    drrw["Sector"] = Sector;
                                    dtseats.Rows.Add(drrw);
                                }
                            }
                            // legs is optional. A segment without legs passes every leg-derived
                            // value from the previous segment into its booking row.
                            if (segment.TryGetProperty("legs", out var leg))
                            {
                                // Every leg overwrites the same variables, so a segment with
                                // several legs passes only the last leg's details on.
                                foreach (var leg1 in leg.EnumerateArray())
                                {
                                    // legInfo is required on each leg, together with every
                                    // property read from it below.
                                    var legInfo = leg1.GetProperty("legInfo");
                                    // Leg times are kept as raw strings. The segment times above
                                    // are parsed and split into a date and a time of day.
                                    legDepartureTimeUtc = legInfo.GetProperty("departureTimeUtc").GetString();
                                    legArrivalTimeUtc = legInfo.GetProperty("arrivalTimeUtc").GetString();
                                    // capacity and sold must fit Int32 and are passed on as text,
                                    // so "180" rather than the number.
                                    Capacity = legInfo.GetProperty("capacity").GetInt32().ToString();
                                    ischangeofdirection = legInfo.GetProperty("changeOfDirection").GetBoolean();
                                    var legcodeshareind = legInfo.GetProperty("codeShareIndicator").GetInt32();
                                    // Codes 0 to 5 are mapped; any other code leaves the previous
                                    // text unchanged.
                                    if (legcodeshareind == 0)
                                        CodeShareIndicator = "NonCodeShare";
                                    else if (legcodeshareind == 1)
                                        CodeShareIndicator = "CodeShareCommercialDuplicate";
                                    else if (legcodeshareind == 2)
                                        CodeShareIndicator = "SharedDesignatorOrWetLease";
                                    else if (legcodeshareind == 3)
                                        CodeShareIndicator = "CodeShareHostOperatingCarrier";
                                    else if (legcodeshareind == 4)
                                        CodeShareIndicator = "CodeShareCommercialDuplicateWithOverrideText";
                                    else if (legcodeshareind == 5)
                                        CodeShareIndicator = "SharedDesignatorOrWetLeaseWithOverrideText";
                                    // The terminals, equipment type and prbcCode are passed as
                                    // read, and a JSON null passes a null string.
                                    departureTerminal = legInfo.GetProperty("departureTerminal").GetString();
                                    arrivalTerminal = legInfo.GetProperty("arrivalTerminal").GetString();
                                    equiptype = legInfo.GetProperty("equipmentType").GetString();
                                    ProrationCode = legInfo.GetProperty("prbcCode").GetString();
                                    sold = legInfo.GetProperty("sold").GetInt32().ToString();
                                    var legstatus = legInfo.GetProperty("status").GetInt32();
                                    // Codes 0 to 3 and 5 to 7 are mapped; any other code leaves
                                    // the previous PortRestriction text.
                                    if (legstatus == 0)
                                        PortRestriction = "Normal";
                                    else if (legstatus == 1)
                                        PortRestriction = "Closed";
                                    else if (legstatus == 2)
                                        PortRestriction = "Canceled";
                                    else if (legstatus == 3)
                                        PortRestriction = "Suspended";
                                    else if (legstatus == 5)
                                        PortRestriction = "ClosedPending";
                                    else if (legstatus == 6)
                                        PortRestriction = "BlockAllActivities";
                                    else if (legstatus == 7)
                                        PortRestriction = "Mishap";
                                    // subjectToGovtApproval is required. It is passed to the
                                    // booking row as the text "True" or "False".
                                    subjtogovtapproval = legInfo.GetProperty("subjectToGovtApproval").GetBoolean();
                                }
                            }
                            // This runs once per segment. A booking with two segments therefore
                            // writes two booking rows, each repeating the booking-level fields. It
                            // must come after the fare, seat and leg blocks because it passes
                            // their most recent values. With several fares or legs, only the last
                            // one reaches this row.
                            InsertBookingDetails(Enquiryno, ownercarriercode, Sector, recordLocator, bookbydept, bkey, PaymentAmount, BookingAmount, Email, customernumber, PhoneNo, companyName,
                                departureTimeUtc, arrivalTimeUtc, departuretime, arrivaltime, Stops, identifier, equiptype, isstandby, isconfirming,
                                isconfirmingexternal, isblocked, ishosted, ischangeofgauge, channelType, segmenttype, status, isinternational, flightreference, BookingStatus, paidstatus, proestatus,
                                currencycode, systemcode, groupName, selfservicemoveavailable, profileStatus, numericRecordLocator, parentRecordLocator, modifiedAgentId, changeallowed,
                                departureTerminal, arrivalTerminal, isinterlinejourney, fareClassOfService, travelClassCode, classOfService, productClass,
                                legDepartureTimeUtc, legArrivalTimeUtc, Capacity, ischangeofdirection, CodeShareIndicator, ProrationCode, sold, PortRestriction, subjtogovtapproval.ToString(), bookeddate);
                        }
                    }
                    // Passengers are required on every root entry and are inserted after all of
                    // its segments.
                    var passengers = flightObject.GetProperty("passengers");

                    // passengers is an object whose property names are ignored. Each value yields
                    // exactly one call to InsertBookingDetailsPax.
                    foreach (var jsonProperty2 in passengers.EnumerateObject())
                    {
                        var jsonValue = jsonProperty2.Value;

                        // This key is the one that add-on and seat rows must match. Those rows
                        // take their keys from breakdown and passengerSegment, and nothing here
                        // checks that the keys agree.
                        passengerKey = jsonValue.GetProperty("passengerKey").GetString();
                        var nameElement = jsonValue.GetProperty("name");
                        First = nameElement.GetProperty("first").GetString();
                        Last = nameElement.GetProperty("last").GetString();
                        // first, last and title are required inside name. A JSON null passes a
                        // null string to InsertBookingDetailsPax.
                        paxtitle = nameElement.GetProperty("title").GetString();
                        // passengerTypeCode is required and passed unchanged.
                        PassengerTypeCode = jsonValue.GetProperty("passengerTypeCode").GetString();
                        // The date of birth must be present and parseable. A null or malformed
                        // value throws, and the method then only logs the error.
                        paxdob = DateTime.Parse(jsonValue.GetProperty("info").GetProperty("dateOfBirth").GetString()).ToString("yyyy-MM-dd");
                        // Passengers are inserted straight away, before the buffered tables. If a
                        // later root entry throws, these passenger rows stay while none of the
                        // add-on, seat or fare rows are written.
                        InsertBookingDetailsPax(Enquiryno, First, Last, paxtitle, paxdob, PassengerTypeCode, passengerKey);
                    }
                }
                
                // The buffered rows are written only after parsing has finished for all root
                // entries, in this order: add-ons, seats, fares.
                for (int i = 0; i < dtaddons.Rows.Count; i++)
                {
                    // Every value is read back with ToString, so a null stored in a column arrives
                    // as an empty string, because DataTable stores it as DBNull.
                    InsertBookingDetailsAddons(dtaddons.Rows[i]["Enquiryno"].ToString(), dtaddons.Rows[i]["PaxKey"].ToString(), dtaddons.Rows[i]["AddonCode"].ToString(), dtaddons.Rows[i]["AddonDetail"].ToString(), dtaddons.Rows[i]["Amount"].ToString());
                }
                for (int i = 0; i < dtseats.Rows.Count; i++)
                {
                    // The table column is named "Paxkey" but is read here as "PaxKey". This still
                    // resolves because a DataTable column lookup falls back to a case-insensitive
                    // match when there is no exact one.
                    InsertBookingDetailsSeats(dtseats.Rows[i]["Enquiryno"].ToString(), dtseats.Rows[i]["PaxKey"].ToString(), dtseats.Rows[i]["Seatno"].ToString(), dtseats.Rows[i]["Sector"].ToString());
                }
                // The fare rows are passed in the order they were buffered, which follows the
                // order of segments, fares, passenger fares and service charges in the JSON.
                for (int i = 0; i < dtFare.Rows.Count; i++)
                {
                    // "FareKey" is read from the column added as "Farekey". The lookup succeeds
                    // through the same case-insensitive fallback of DataTable column names.
                    insBookingDetailsfare(dtFare.Rows[i]["Enquiryno"].ToString(), dtFare.Rows[i]["fareBasis"].ToString(), dtFare.Rows[i]["fareClass"].ToString(),
                        dtFare.Rows[i]["classservice"].ToString(), dtFare.Rows[i]["productclass"].ToString(), dtFare.Rows[i]["travelcls"].ToString(),
                        dtFare.Rows[i]["Amount"].ToString(), dtFare.Rows[i]["Code"].ToString(), dtFare.Rows[i]["Detail"].ToString(), dtFare.Rows[i]["Sector"].ToString(), dtFare.Rows[i]["FareKey"].ToString());
                }

            }
            catch (Exception ex)
            {
                // Only the exception message is logged, under code 124 with the enquiry number, so
                // the stack trace is lost.
                InsertErrorLogs(124, "AkasaDAO.cs", "Payment", ex.Message.ToString(), Enquiryno, "SavePNR");
            }
        }
    }
}
