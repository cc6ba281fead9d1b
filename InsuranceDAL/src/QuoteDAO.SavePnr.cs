/*
 * Turns a retrieved airline booking into insert calls keyed by an enquiry number. Passenger rows
 * and per-leg flight rows are written as soon as the booking walk reaches them. Fee add-ons,
 * segment SSRs, seats and per-charge fare rows are first collected in in-memory DataTables and
 * written only after the walk ends. The walk runs only when the booking has a record locator;
 * otherwise every table stays empty and none of the Insert methods is called. Journeys and
 * segments are walked twice: the first pass fills the buffers, the second makes one
 * InsertBookingDetails call per leg, reusing fare-class variables declared at method level.
 */
using System.Collections.Generic;
using System.Data.Common;
using System;
using System.Data;
namespace InsuranceDAL
{
	public partial class QuoteDAO : BaseDAO
	{
		#region "Public Methods"
		/// <summary>
		///PNRSave
		/// </summary>
		public void SavePNR_IDG_SG(GetBooking.Booking ssr, string EnquiryNo,  string UID, string ServiceCode,string PNR)
		{

			// Holds one row per passenger fee; Amount receives the sum of that fee's service
			// charges and is written by InsertBookingDetailsAddons at the end.
			DataTable addontable = new DataTable();
			addontable.Columns.Add("Enquiryno", typeof(string));
			addontable.Columns.Add("PaxKey", typeof(string));
			addontable.Columns.Add("AddonCode", typeof(string));
			addontable.Columns.Add("AddonDetail", typeof(string));
			addontable.Columns.Add("Amount", typeof(string));

			// Holds one row per segment SSR, tagged with that SSR's own departure-arrival sector,
			// for InsertBookingDetailsAddonSelected.
			DataTable addonselectTable = new DataTable();
			addonselectTable.Columns.Add("Enquiryno", typeof(string));
			addonselectTable.Columns.Add("PaxKey", typeof(string));
			addonselectTable.Columns.Add("AddonCode", typeof(string));
			addonselectTable.Columns.Add("AddonDetail", typeof(string));
			addonselectTable.Columns.Add("Sector", typeof(string));

			// Holds one row per seat assignment. The second column is spelled "Paxkey" here but
			// read later as "PaxKey", which resolves because DataColumnCollection name lookup
			// falls back to a case-insensitive match.
			DataTable seatTable = new DataTable();
			seatTable.Columns.Add("Enquiryno", typeof(string));
			seatTable.Columns.Add("Paxkey", typeof(string));
			seatTable.Columns.Add("Seatno", typeof(string));
			seatTable.Columns.Add("Sector", typeof(string));

			// Holds one row per service charge of every passenger fare. Only eleven of these
			// columns are later passed to insBookingDetailsfare.
			DataTable faretable = new DataTable();
			faretable.Columns.Add("Enquiryno", typeof(string));
			faretable.Columns.Add("fareBasis", typeof(string));
			faretable.Columns.Add("fareClass", typeof(string));
			faretable.Columns.Add("classservice", typeof(string));
			faretable.Columns.Add("productclass", typeof(string));
			faretable.Columns.Add("travelcls", typeof(string));
			faretable.Columns.Add("Amount", typeof(string));
			faretable.Columns.Add("Code", typeof(string));
			faretable.Columns.Add("Detail", typeof(string));
			faretable.Columns.Add("Sector", typeof(string));
			faretable.Columns.Add("Downgrade", typeof(string));
			faretable.Columns.Add("Isgoverning", typeof(string));
			faretable.Columns.Add("Farekey", typeof(string));
			faretable.Columns.Add("fareapptype", typeof(string));
			faretable.Columns.Add("fareseq", typeof(string));
			faretable.Columns.Add("inoutbound", typeof(string));
			faretable.Columns.Add("farestatus", typeof(string));
			faretable.Columns.Add("isalotmktfare", typeof(string));
			faretable.Columns.Add("rulenumber", typeof(string));
			// These are declared at method scope rather than inside the loops, so values assigned
			// in one pass or segment are still present in the next.
			string orgCode = "", rloc = "",   bookingID = ""; 
			string txtDate = "", txtTravelAgent = "";
			string depTerminal = "",  arrTerminal = "", minconn = "";
			string loopcount = "0";
			string txt1 = "";
			string txt2 = "";
			string txt3 = "";
			string txt4 = "";
			string txt5 = "";
			string txt7 = "";
			string txtFareClassCode = "", txtClassService = "";
			string txtFareClass = "", txtTravelclass = "", txtStime = "", txtArrtime = "", txtAttachedId = "";
			// These flags are never reassigned, so every InsertBookingDetails call receives the
			// same constants: only isAuto is true.
			bool isLNK = false; bool isSky = false; bool isAuto = true, isMac = false, isPTC = false;
			bool isGovern = false, isTransfer = false, isLNKAO = false, isDowngrade = false;
			string irops = "";


			// Without a record locator the whole walk is skipped, and the insert loops at the end
			// run over empty tables.
			GetBooking.BookingDetail bd100 = new GetBooking.BookingDetail();
			if (ssr.RecordLocator != null)
			{
				bd100.BookingID = ssr.BookingID;
				bd100.BookingStatus = ssr.BookingInfo.BookingStatus;
				bd100.PaidStatus = ssr.BookingInfo.PaidStatus;
				bd100.BalanceDue = ssr.BookingSum.BalanceDue;
				bd100.PNR = ssr.RecordLocator;
				rloc = bd100.PNR;
				bd100.TotalCost = ssr.BookingSum.TotalCost;
				orgCode = ssr.POS.OrganizationCode;
				bookingID = ssr.BookingID;
				// Booking date is formatted as "yyyy-MM-dd" and passed as the last argument of
				// every leg insert.
				txtDate = ssr.BookingInfo.BookingDate.ToString("yyyy-MM-dd");
				txtTravelAgent = ssr.BookingInfo.ModifiedAgentID;


				List<InsuranceDataContract.PaxDetail> paxList = new List<InsuranceDataContract.PaxDetail>();
				List<GetBooking.Seats> paxSeats = new List<GetBooking.Seats>();
				// Each passenger is inserted immediately, and the infant too if one is named,
				// before any journey data is read. Only the first entry of Names and
				// PassengerTypeInfos is used.
				foreach (GetBooking.Passenger ps in ssr.Passengers)
				{
					paxSeats = new List<GetBooking.Seats>();
					string txtPaxNumber = ps.PassengerNumber;

					InsuranceDataContract.PaxDetail pd101 = new InsuranceDataContract.PaxDetail();
					pd101.PassengerNumber = txtPaxNumber; ;
					pd101.FirstName = ps.Names[0].FirstName;
					pd101.LastName = ps.Names[0].LastName;
					pd101.MiddleName = ps.Names[0].MiddleName;
					pd101.Title = ps.Names[0].Title;
					//********************Getting pax details from passengers*************************************

					string txtDOB = "1900-01-01";

					// A DOB with year 9999 is stored as the placeholder date 1900-01-01. Any other
					// date is formatted as yyyy-MM-dd.
					if (ps.PassengerTypeInfos[0].DOB.Year == 9999)
						txtDOB = "1900-01-01";
					else
						txtDOB = ps.PassengerTypeInfos[0].DOB.ToString("yyyy-MM-dd");

					// The surname argument joins middle and last name and trims the result. For
					// example, an empty middle name with "Rao" gives " Rao", which is trimmed to
					// "Rao".
					InsertBookingDetailsPax(EnquiryNo, pd101.FirstName, (pd101.MiddleName+" "+pd101.LastName).Trim(), pd101.Title , txtDOB, ps.PassengerTypeInfos[0].PaxType, ps.PassengerID, ps.PassengerNumber);
					// The infant row reuses the carrying adult's PaxType, PassengerID and
					// PassengerNumber, so both rows share the same keys.
					if (ps.Infant.Names.Count > 0)
					{
						string infdob = "1900-01-01";
						// Infant DOB is already a string. Any value containing "9999" is replaced
						// with 1900-01-01; any other value is passed through unformatted.
						if (ps.Infant.DOB.Contains("9999"))
							infdob = "1900-01-01";
						else
							infdob = ps.Infant.DOB;

						InsertBookingDetailsPax(EnquiryNo, ps.Infant.Names[0].FirstName, (ps.Infant.Names[0].MiddleName + " " + ps.Infant.Names[0].LastName).Trim(), ps.Infant.Names[0].Title, infdob, ps.PassengerTypeInfos[0].PaxType, ps.PassengerID, ps.PassengerNumber);
					}
					//******** get the PNR Addons********
					if (ps.PassengerFees.Count > 0)
					{
						// The INF, GST and other totals are split by charge and ticket code, but
						// only tmpTot, the sum of every charge, reaches the row. For example,
						// charges 500 and 90 GST give an Amount of 590.
						foreach (InsuranceDataContract.PassengerFee pf in ps.PassengerFees)
						{
							double totAmt = 0, totGST = 0,totInf=0,tmpTot=0;
							foreach (InsuranceDataContract.BookingServiceCharge bp in pf.ServiceCharges)
							{
								// Codes are compared in upper case, so "inft" and "INFT" match
								// alike.
								if (bp.ChargeCode.ToUpper() == "INFT" && bp.TicketCode.ToUpper() == "INF")
									totInf = totInf + bp.Amount;
								else if (bp.ChargeCode.ToUpper().Contains("GST") && bp.TicketCode.ToUpper() == "GST")
									totGST = totGST + bp.Amount;
								else
									totAmt = totAmt + bp.Amount;

								tmpTot = tmpTot + bp.Amount;
							}

							
							DataRow addNewDr = addontable.NewRow();
							addNewDr["Enquiryno"] = EnquiryNo;
							// Fee add-ons are keyed by PassengerID, while seats and SSRs below are
							// keyed by PassengerNumber.
							addNewDr["PaxKey"] = ps.PassengerID;
							addNewDr["AddonCode"] = pf.FeeCode;
							addNewDr["AddonDetail"] = pf.FeeType;
							addNewDr["Amount"] = tmpTot;
							addontable.Rows.Add(addNewDr);


						}
					}

					pd101.seats = paxSeats;
					paxList.Add(pd101);
				}
				 
				#region Journey details

				txt7 = "O";

				// First pass: buffers fares, seats and SSRs per segment. The sector text is built
				// as departure plus "-" plus arrival, for example "DEL-BOM".
				foreach (GetBooking.Journey jny in ssr.Journeys)
				{
					foreach (GetBooking.Segment seg in jny.Segments)
					{
						//*********************Getting Sector details from Journeys/Segment*************************************	
						string sector = seg.DepartureStation + "-" + seg.ArrivalStation;

						// Each fare overwrites the method-level class variables, so after this
						// loop they hold the last fare's values.
						foreach (InsuranceDataContract.Fare fr in seg.Fares)
						{
							txtFareClass = fr.FareClassOfService;
							txtTravelclass = fr.TravelClassCode;
							txtClassService = fr.ClassOfService;
							txtFareClassCode = fr.ProductClass;

							//fare calculation
							foreach (InsuranceDataContract.PaxFare pf in fr.PaxFares)
							{
								double txtRevfare = 0;
								double txtAvgFare = 0;
								double txtcaradjAdult = 0;
								double txtportAdult = 0;
								double txtfuelAdult = 0;
								double txtUMAdult = 0;
								double txtotheramt1Adult = 0;
								double txtotherTaxAdult = 0;
								double totch = 0;
								double toowanamt = 0;
								double totDis = 0;
								double totccc = 0;
								double totffc = 0;
								double totTax = 0;
								double totInf = 0;
								double totInfTax = 0;
								double totGst = 0;
								double totMXTax = 0;
								double totCancelFee = 0;
								double totJNTax = 0;

								foreach (InsuranceDataContract.BookingServiceCharge bsc in pf.ServiceCharges)
								{
									#region //forEach ServiceCharge
									// One fare row per service charge. For example, two pax fares
									// with three charges each add six rows, all repeating the same
									// fare-level fields.
									DataRow dr4 = faretable.NewRow();
									dr4["Enquiryno"] = EnquiryNo;
									dr4["fareBasis"] = fr.FareBasisCode;
									dr4["fareClass"] = txtFareClass;
									dr4["classservice"] = txtClassService;
									dr4["productclass"] = txtFareClassCode;
									dr4["travelcls"] = txtTravelclass;
									dr4["Amount"] = bsc.Amount.ToString();
									dr4["Code"] = bsc.ChargeCode;
									dr4["Detail"] = bsc.ChargeDetail;
									dr4["Sector"] = sector;
									// Downgrade and Isgoverning are fixed at "0" for every row.
									dr4["Downgrade"] = "0";
									dr4["Isgoverning"] = "0";
									dr4["Farekey"] = fr.FareSellKey;
									dr4["fareapptype"] = fr.FareApplicationType;
									dr4["fareseq"] = fr.FareSequence;
									dr4["inoutbound"] = fr.InboundOutbound;
									dr4["farestatus"] = fr.FareStatus;
									dr4["isalotmktfare"] = fr.IsAllotmentMarketFare;
									dr4["rulenumber"] = fr.RuleNumber;
									faretable.Rows.Add(dr4);

									
									#endregion
								}
							}
						}

						foreach (GetBooking.PaxSeat pseat in seg.PaxSeats)
						{
							//*********************Getting Seat details from Journeys/Segment/Paxseats*************************************	
							DataRow paxSeatTable = seatTable.NewRow();
							paxSeatTable["Enquiryno"] = EnquiryNo;
							// Seat sector comes from the seat's own stations, not from the
							// enclosing segment.
							paxSeatTable["Paxkey"] = pseat.PassengerNumber;
							paxSeatTable["Seatno"] = pseat.UnitDesignator;
							paxSeatTable["Sector"] = pseat.DepartureStation + "-" + pseat.ArrivalStation;
							seatTable.Rows.Add(paxSeatTable);
						}

						foreach (InsuranceDataContract.PaxSSR pssr in seg.PaxSSRs)
						{
							//*********************Getting SSR details from Journeys/Segment/PaxSSR*************************************	
							DataRow paxaddonTable = addonselectTable.NewRow();
							paxaddonTable["Enquiryno"] = EnquiryNo;
							paxaddonTable["PaxKey"] = pssr.PassengerNumber;;
							paxaddonTable["AddonCode"] = pssr.SSRCode;
							paxaddonTable["AddonDetail"] = pssr.SSRDetail;
							paxaddonTable["Sector"] = pssr.DepartureStation + "-" + pssr.ArrivalStation;
							addonselectTable.Rows.Add(paxaddonTable);

						}
					}
					txt7 = "R";
				}

				#endregion

				txt5 = "O";
				string txttfc = "", txtbfc = "";
				string txticharge = "";
				string email = "", homephone = "";
				string customerno = "", customername = "";
				 
				// Balance due and total cost are converted to text once here and passed to every
				// leg insert.
				txttfc = ssr.BookingSum.BalanceDue.ToString();
				txtbfc = ssr.BookingSum.TotalCost.ToString();

				// Takes the first contact whose CustomerNumber is exactly 15 characters and stops.
				// If none matches, the four contact fields stay empty strings.
				foreach (InsuranceDataContract.BookingContact bc in ssr.BookingContacts)
				{
					if (bc.CustomerNumber.Length == 15)
					{
						customerno = bc.CustomerNumber;
						customername = bc.CompanyName;
						email = bc.EmailAddress;
						homephone = bc.HomePhone;
						break;
					}
				}
				// Second pass: one InsertBookingDetails call per leg, carrying segment-level and
				// booking-level data repeated on each row.
				foreach (GetBooking.Journey jny in ssr.Journeys)
				{
					foreach (GetBooking.Segment seg in jny.Segments)
					{
						//*********************Getting Sector details from Journeys/Segment*************************************	
						bool isInternational = false;
						string flightNo = "";
						string sector = "";
						string steoc = "";
						string passenumber = "";
						string minConn = "";
						string txtaircraft = "";
						string txtLegStatus = "", segtype = "",
							pricestatus = "", currencycode = "", syscode = "",
							groupname = "", profilestatus = "", bf_psellkey="", Bookingstatus="", Paidstatus="";
						// The parent record locator and the journey sell key are passed through
						// the bf_psellkey and passenumber arguments.
						bf_psellkey = ssr.ParentRecordLocator;
						passenumber = jny.JourneySellKey;
						Bookingstatus = ssr.BookingInfo.BookingStatus;
						Paidstatus = ssr.BookingInfo.PaidStatus;
						pricestatus = ssr.BookingInfo.PriceStatus;
						currencycode = ssr.CurrencyCode;
						syscode = ssr.SystemCode;
						groupname = ssr.GroupName;						
						profilestatus = ssr.BookingInfo.ProfileStatus;
						flightNo = seg.FlightDesignator.CarrierCode;
						sector = seg.DepartureStation + "-" + seg.ArrivalStation;
						// Leg count minus one, so a one-leg segment gives "0" and a two-leg
						// segment gives "1". Every leg of the segment receives the same value as
						// txticharge.
						int legcount = seg.Legs.Count - 1;
						steoc = seg.ChannelType;
						segtype = seg.SegmentType;
						isInternational = seg.International;
						// Only the first fare is read. If a segment has no fares, the class values
						// left from the previous segment or from the first pass are passed
						// instead.
						foreach (InsuranceDataContract.Fare fr in seg.Fares)
						{
							txtFareClass = fr.FareClassOfService;
							txtTravelclass = fr.TravelClassCode;
							txtClassService = fr.ClassOfService;
							txtFareClassCode = fr.ProductClass;
							break;
						}
						// Departure and arrival are split into date and time parts (txt1 to txt4),
						// and also kept as full timestamps (txtStime and txtArrtime).
						foreach (InsuranceDataContract.Leg leg in seg.Legs)
						{
							GetBooking.Seats remark = new GetBooking.Seats();
							remark.ArrivalStation = leg.ArrivalStation;
							remark.DepartureStation = leg.DepartureStation;
							remark.FlightNumber = leg.FlightDesignator.FlightNumber;
							remark.CarrierCode = leg.FlightDesignator.CarrierCode;
							txt1 = leg.STD.ToString("yyyy-MM-dd");
							txt2 = leg.STA.ToString("yyyy-MM-dd");
							txt3 = leg.STD.ToString("HH:mm:ss");
							txt4 = leg.STA.ToString("HH:mm:ss");
							txtStime = leg.STD.ToString("yyyy-MM-dd HH:mm:ss");
							txtArrtime = leg.STA.ToString("yyyy-MM-dd HH:mm:ss");
							txticharge = legcount.ToString();
							txtAttachedId = leg.FlightDesignator.FlightNumber;
							txtaircraft = leg.LegInfo.EquipmentType;
							txtLegStatus = leg.LegInfo.Status;

							depTerminal = leg.LegInfo.DepartureTerminal;
							arrTerminal = leg.LegInfo.ArrivalTerminal;
							// Capacity goes into minConn and CodeShareIndicator into minconn;
							// these are two separate arguments that differ only in letter case.
							minConn = leg.LegInfo.Capacity;
							minconn = leg.LegInfo.CodeShareIndicator;
							bool SkyUID = false;
							String bookingchannelType = leg.LegInfo.PRBCCode;
							string sold = leg.LegInfo.Sold;
							string legstatus = leg.LegInfo.Status;
							// SkyUID is always false here, so irpop is always "False".
							string irpop = SkyUID.ToString();




							// The argument order must match InsertBookingDetails exactly. Most
							// arguments are plain strings, so a shifted position would still
							// compile but store values in the wrong fields.
							InsertBookingDetails(EnquiryNo, flightNo, sector, rloc, orgCode, bookingID,
							txttfc.ToString(), txtbfc.ToString(), email, customerno, homephone, customername,
							txt1, txt2, txt3, txt4, txticharge, txtAttachedId, txtaircraft,
							isLNK, isAuto, isSky, isMac, isLNKAO, isPTC, steoc, segtype,
							txtLegStatus, isInternational, passenumber, Bookingstatus, Paidstatus, pricestatus,
							currencycode, syscode, groupname, isGovern, profilestatus, "", bf_psellkey, txtTravelAgent, isTransfer,
							depTerminal, arrTerminal, irops, txtFareClass, txtTravelclass, txtClassService, txtFareClassCode,
							 txtStime, txtArrtime, minConn, isDowngrade, minconn, bookingchannelType, sold,
							legstatus, irpop, txtDate);
						}
					}
					txt5 = "R";
				}
				string bc78 = "";
				// Each pass overwrites bc78, which ends up holding the last comment's text
				// followed by ", ", or "" if there are no comments.
				foreach (InsuranceDataContract.BookingComment bct in ssr.BookingComments)
				{
					bc78 = bct.CommentText + ", ";
				}
				bd100.BookingComments = bc78;
				bd100.pax = paxList;
				foreach (InsuranceDataContract.Payment bp in ssr.Payments)
				{
					continue;
				}
				// loopcount is set to the number of passengers collected in paxList.
				loopcount = paxList.Count.ToString();
				
			}

			#region insert PNR Addons
			// The buffered rows are written in a fixed order: selected SSR add-ons, then fee
			// add-ons, then seats, then fare breakdowns. All of these come after the passenger and
			// leg rows already inserted during the walk.
			for (int r = 0; r < addonselectTable.Rows.Count; r++)
			{
				InsertBookingDetailsAddonSelected(addonselectTable.Rows[r]["Enquiryno"].ToString(),
												  addonselectTable.Rows[r]["PaxKey"].ToString(),
												  addonselectTable.Rows[r]["AddonCode"].ToString(),
												  addonselectTable.Rows[r]["AddonDetail"].ToString(),
												  addonselectTable.Rows[r]["Sector"].ToString());
			}
			#endregion

			#region insert PNR Addons
			for (int r = 0; r < addontable.Rows.Count; r++)
			{
				InsertBookingDetailsAddons(addontable.Rows[r]["Enquiryno"].ToString(),
												  addontable.Rows[r]["PaxKey"].ToString(),
												  addontable.Rows[r]["AddonCode"].ToString(),
												  addontable.Rows[r]["AddonDetail"].ToString(),
												  addontable.Rows[r]["Amount"].ToString());
			}
			#endregion
			#region insert Seats
			// Each seat row is passed as enquiry number, passenger number, seat designator and
			// sector.
			for (int r = 0; r < seatTable.Rows.Count; r++)
			{
				InsertBookingDetailsSeats(seatTable.Rows[r]["Enquiryno"].ToString(),
												seatTable.Rows[r]["PaxKey"].ToString(),
												seatTable.Rows[r]["Seatno"].ToString(),
												seatTable.Rows[r]["Sector"].ToString());
			}
			#endregion
			#region insert FareBreakdown
			for (int k = 0; k < faretable.Rows.Count; k++)
			{
				// The fare key is read as "FareKey" from the column named "Farekey", which
				// resolves through the case-insensitive column lookup. Downgrade, Isgoverning and
				// the fare application and status columns are not passed.
				insBookingDetailsfare(faretable.Rows[k]["Enquiryno"].ToString(),
				faretable.Rows[k]["fareBasis"].ToString(),
				faretable.Rows[k]["fareClass"].ToString(),
				faretable.Rows[k]["classservice"].ToString(),
				faretable.Rows[k]["productclass"].ToString(),
				faretable.Rows[k]["travelcls"].ToString(),
				faretable.Rows[k]["Amount"].ToString(),
				faretable.Rows[k]["Code"].ToString(),
				faretable.Rows[k]["Detail"].ToString(),
				faretable.Rows[k]["Sector"].ToString(),
				faretable.Rows[k]["FareKey"].ToString());
			}
			#endregion
		}
		#endregion
	}
}
