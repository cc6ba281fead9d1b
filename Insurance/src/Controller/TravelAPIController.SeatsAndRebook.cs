/*
 * Builds seat maps for the travel API and drives seat assignment and rebooking through the
 * InsurerServicesClient. Each seat-map method gets a flat table from quoteDAO with one row per
 * seat. It regroups that table into a tree: distinct deck numbers become Decks, distinct row
 * numbers within a deck become Rownum entries, distinct column numbers within a row become Colnum
 * entries, and each matching table row becomes a SeatClass. The fare variants read availability,
 * fare and extra fields from the table, while the structure-only variants mark every seat
 * available at zero fare. AssignSeats and RebookFlight save the incoming request and read stored
 * data through quoteDAO before calling the client; RebookFlight fetches and cancels the old
 * booking before it starts the new search.
 */
using Insurance.Reference.Spicejet;
using Insurance;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Http;
using Newtonsoft.Json;
using Insurance.Reference;
using System.Security.Cryptography;
using InsuranceCommon;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {
        /// <summary>
        /// Returns the fare seat map for an enquiry as indented JSON with status 200, passing an
        /// empty sector to quoteDAO. A "No Records" result is reported in ErrorMessage under the
        /// same 200 status, not as an HTTP error.
        /// </summary>
        public HttpResponseMessage GetSeatStructureFareOld(string EnquiryNo, string AirlineCode)
        {
            InsuranceDataContract.SeatMapResponse SeatMap = new InsuranceDataContract.SeatMapResponse();

            DataSet dsSeatMap = new DataSet();

            // Only a null data set leads to the "No Records" branch; the Equipmentno read below
            // expects the first table to hold at least one row, and this method has no catch.
            dsSeatMap = quoteDAO.GetSeatStructureFare(EnquiryNo, AirlineCode, "");

            if (dsSeatMap != null)
            {
                SeatMap.EquipmentNo = dsSeatMap.Tables[0].Rows[0]["Equipmentno"].ToString();
                SeatMap.ErrorMessage = "";

                DataTable dt = new DataTable();

                dt = dsSeatMap.Tables[0];

                DataView view = new DataView(dt);
                // ToTable with distinct set to true keeps one row per deck number in first-seen
                // order, so decks appear in the order they first occur in the table.
                DataTable distinctValues = view.ToTable(true, "DeckNo");

                SeatMap.decks = new List<InsuranceDataContract.Decks>();

                for (int i = 0; i < distinctValues.Rows.Count; i++)
                {
                    InsuranceDataContract.Decks obj = new InsuranceDataContract.Decks();

                    // DataRow column lookup ignores case when the name is unique, so "deckno"
                    // finds the "DeckNo" column that ToTable produced.
                    obj.Deckno =int.Parse(distinctValues.Rows[i]["deckno"].ToString());

                    obj.rownums = new List<InsuranceDataContract.Rownum>();

                    // Deckno is an int concatenated into the filter, so the comparison is numeric;
                    // for example, deck 1 gives the filter "deckno=1", which keeps only that
                    // deck's seats.
                    DataView viewRow = new DataView(dt, "deckno=" + obj.Deckno, "", DataViewRowState.CurrentRows);

                    // Taking distinct DeckNo and Rownum within one deck yields each row number
                    // once; for example, seats 3A, 3B and 3C produce a single row 3.
                    DataTable distinctRow = viewRow.ToTable(true, "DeckNo", "Rownum");
                    for (int j = 0; j < distinctRow.Rows.Count; j++)
                    {
                        InsuranceDataContract.Rownum objRow = new InsuranceDataContract.Rownum();

                        objRow.Rowno = int.Parse(distinctRow.Rows[j]["Rownum"].ToString());

                        objRow.colnums = new List<InsuranceDataContract.Colnum>();

                        // Narrows to one deck and row, so the distinct column list below covers
                        // only the seats of that row.
                        DataView viewCol = new DataView(dt, "deckno=" + obj.Deckno + " and rownum=" + objRow.Rowno, "", DataViewRowState.CurrentRows);

                        DataTable distinctCol = viewCol.ToTable(true, "DeckNo", "Rownum","Colnum");
                        for (int k = 0; k < distinctCol.Rows.Count; k++)
                        {
                            InsuranceDataContract.Colnum objCol = new InsuranceDataContract.Colnum();

                            objCol.Colno = int.Parse(distinctCol.Rows[k]["colnum"].ToString());

                            objCol.seats = new List<InsuranceDataContract.SeatClass>();
                            // Every column rescans the whole table and matches deck, row and
                            // column by their string forms, so a Colnum holds exactly the table
                            // rows sharing all three values; the work grows with seats times
                            // columns.
                            for (int l = 0; l < dt.Rows.Count; l++)
                            {
                                if (dt.Rows[l]["deckno"].ToString() == distinctValues.Rows[i]["deckno"].ToString() && dt.Rows[l]["Rownum"].ToString() == distinctRow.Rows[j]["Rownum"].ToString() && dt.Rows[l]["colnum"].ToString() == distinctCol.Rows[k]["colnum"].ToString())
                                {

                                    InsuranceDataContract.SeatClass seat = new InsuranceDataContract.SeatClass();

                                    // These columns must hold text that bool.Parse accepts ("True"
                                    // or "False", any case), and SeatFare must hold text that
                                    // double.Parse accepts; any other value, including the empty
                                    // string of a DBNull, throws out of the method.
                                    seat.IsAisle = bool.Parse(dt.Rows[l]["Isaisle"].ToString());
                                    seat.IsEmergencyExit = bool.Parse(dt.Rows[l]["IsEmergencyExit"].ToString());
                                    seat.IsSeatAvailable = bool.Parse(dt.Rows[l]["IsSeatAvailable"].ToString());
                                    seat.IsWindowSeat = bool.Parse(dt.Rows[l]["Iswindow"].ToString());

                                    seat.Length = dt.Rows[l]["length"].ToString();
                                    seat.Pitch = dt.Rows[l]["pitch"].ToString();
                                    seat.SeatFare = double.Parse(dt.Rows[l]["SeatFare"].ToString());
                                    seat.SeatNo = dt.Rows[l]["seatnumber"].ToString();
                                    seat.SeatType = dt.Rows[l]["seattype"].ToString();
                                    seat.Width = dt.Rows[l]["width"].ToString();
                                    seat.Height = dt.Rows[l]["Height"].ToString();

                                    seat.Priority = dt.Rows[l]["Priority"].ToString();
                                    seat.SeatFareType = dt.Rows[l]["SeatFareType"].ToString();

                                    objCol.seats.Add(seat);
                                }

                            }
                            objRow.colnums.Add(objCol);

                        }

                        obj.rownums.Add(objRow);
                    }

                    SeatMap.decks.Add(obj);
                }

            }
            else
            {
                SeatMap.ErrorMessage = "No Records";
            }

            // Serializing here and returning HttpResponseMessage fixes the JSON text and content
            // type, so Web API content negotiation does not reformat the seat map.
            var resultJsaon = JsonConvert.SerializeObject(SeatMap, Newtonsoft.Json.Formatting.Indented);
            var resp = Request.CreateResponse(HttpStatusCode.OK);

            resp.Content = new StringContent(resultJsaon, Encoding.UTF8, "application/json");

            return resp;
        }

        /// <summary>
        /// Returns the bare seat layout of an equipment number as indented JSON, with no fares;
        /// EquipmentNo is echoed from the argument rather than read from the data.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetSeatStructure(string Equipmentno, string AirlineCode)
        {
            InsuranceDataContract.SeatMapResponse SeatMap = new InsuranceDataContract.SeatMapResponse();

            DataSet dsSeatMap = new DataSet();

            dsSeatMap = quoteDAO.GetSeatStructure(Equipmentno, AirlineCode);

            if (dsSeatMap != null)
            {
                SeatMap.EquipmentNo = Equipmentno;
                SeatMap.ErrorMessage = "";

                DataTable dt = new DataTable();

                dt = dsSeatMap.Tables[0];

                DataView view = new DataView(dt);
                DataTable distinctValues = view.ToTable(true, "DeckNo");

                SeatMap.decks = new List<InsuranceDataContract.Decks>();

                for (int i = 0; i < distinctValues.Rows.Count; i++)
                {
                    InsuranceDataContract.Decks obj = new InsuranceDataContract.Decks();

                    obj.Deckno = int.Parse(distinctValues.Rows[i]["deckno"].ToString());

                    obj.rownums = new List<InsuranceDataContract.Rownum>();

                    // A numeric filter per deck, as in the fare method; distinctRow then lists
                    // that deck's row numbers once each.
                    DataView viewRow = new DataView(dt, "deckno=" + obj.Deckno, "", DataViewRowState.CurrentRows);

                    DataTable distinctRow = viewRow.ToTable(true, "DeckNo", "Rownum");
                    for (int j = 0; j < distinctRow.Rows.Count; j++)
                    {
                        InsuranceDataContract.Rownum objRow = new InsuranceDataContract.Rownum();

                        objRow.Rowno = int.Parse(distinctRow.Rows[j]["Rownum"].ToString());

                        objRow.colnums = new List<InsuranceDataContract.Colnum>();

                        // The seats of the current deck and row are copied into a schema-only
                        // clone, so the distinct column list below is built from this row alone;
                        // ImportRow keeps each row's values and state.
                        DataTable dtnew = new DataTable();

                        dtnew = dt.Clone();

                        // The literals come from distinctRow, so they are the table's own stored
                        // values; for example, deckno '1' and rownum '3' select every seat of row
                        // 3 on deck 1.
                        DataRow[] dsrows = dt.Select("deckno='" + distinctRow.Rows[j]["deckno"].ToString() + "' and rownum='" + distinctRow.Rows[j]["rownum"].ToString() + "'");

                        foreach (DataRow dr in dsrows)
                        {
                            dtnew.ImportRow(dr);
                        }



                        DataView viewCol = new DataView(dtnew);


                        // Distinct Colnum over the row's seats, in first-seen order; for example,
                        // seats in columns 1, 2, 2 and 3 give columns 1, 2 and 3, and column 2
                        // later collects both of its seats.
                        DataTable distinctCol = viewCol.ToTable(true, "Colnum");
                        for (int k = 0; k < distinctCol.Rows.Count; k++)
                        {

                            // A second clone holds only the seats sharing this deck, row and
                            // column, and each of them becomes one SeatClass in the same Colnum.
                            DataTable dtswr = new DataTable();

                            dtswr = dt.Clone();

                            DataRow[] _dsrows = dt.Select("deckno='" + distinctRow.Rows[j]["deckno"].ToString() + "' and rownum='" + distinctRow.Rows[j]["rownum"].ToString() + "' and colnum='" + distinctCol.Rows[k]["colnum"].ToString() + "'");

                            foreach (DataRow dr in _dsrows)
                            {
                                dtswr.ImportRow(dr);
                            }

                            InsuranceDataContract.Colnum objCol = new InsuranceDataContract.Colnum();

                            objCol.Colno = int.Parse(distinctCol.Rows[k]["colnum"].ToString());

                            objCol.seats = new List<InsuranceDataContract.SeatClass>();
                            for (int l = 0; l < dtswr.Rows.Count; l++)
                            {
                                // dtswr already holds only rows with these three values, so this
                                // string comparison keeps every one of its rows.
                                if (dtswr.Rows[l]["deckno"].ToString() == distinctValues.Rows[i]["deckno"].ToString() && dtswr.Rows[l]["Rownum"].ToString() == distinctRow.Rows[j]["Rownum"].ToString() && dtswr.Rows[l]["colnum"].ToString() == distinctCol.Rows[k]["colnum"].ToString())
                                {

                                    InsuranceDataContract.SeatClass seat = new InsuranceDataContract.SeatClass();

                                    seat.IsAisle = bool.Parse(dtswr.Rows[l]["Isaisle"].ToString());
                                    seat.IsEmergencyExit = bool.Parse(dtswr.Rows[l]["IsEmergencyExit"].ToString());
                                    // Without fare data every seat is reported available at fare
                                    // 0, with empty Priority and SeatFareType; only the layout
                                    // fields are read from the table.
                                    seat.IsSeatAvailable = true;
                                    seat.IsWindowSeat = bool.Parse(dtswr.Rows[l]["Iswindow"].ToString());

                                    seat.Length = dtswr.Rows[l]["length"].ToString();
                                    seat.Pitch = dtswr.Rows[l]["pitch"].ToString();
                                    seat.SeatFare = 0;
                                    seat.SeatNo = dtswr.Rows[l]["seatnumber"].ToString();
                                    seat.SeatType = dtswr.Rows[l]["seattype"].ToString();
                                    seat.Width = dtswr.Rows[l]["width"].ToString();
                                    seat.Height = dtswr.Rows[l]["Height"].ToString();
                                    seat.Priority = "";
                                    seat.SeatFareType = "";

                                    objCol.seats.Add(seat);
                                }

                            }
                            objRow.colnums.Add(objCol);

                        }

                        obj.rownums.Add(objRow);
                    }

                    SeatMap.decks.Add(obj);
                }

            }
            else
            {
                SeatMap.ErrorMessage = "No Records";
            }

            var resultJsaon = JsonConvert.SerializeObject(SeatMap, Newtonsoft.Json.Formatting.Indented);
            var resp = Request.CreateResponse(HttpStatusCode.OK);

            resp.Content = new StringContent(resultJsaon, Encoding.UTF8, "application/json");

            return resp;
        }

        /// <summary>
        /// Builds the same fare-less layout as GetSeatStructure but returns the object itself
        /// instead of a JSON message. Height, Priority and SeatFareType are not set here, so they
        /// keep their defaults.
        /// </summary>
        public InsuranceDataContract.SeatMapResponse SeatStructure(string Equipmentno, string AirlineCode)
        {
            InsuranceDataContract.SeatMapResponse SeatMap = new InsuranceDataContract.SeatMapResponse();

            DataSet dsSeatMap = new DataSet();

            // The same quoteDAO call as GetSeatStructure; an empty first table yields an empty
            // decks list, because nothing here reads Rows[0].
            dsSeatMap = quoteDAO.GetSeatStructure(Equipmentno, AirlineCode);

            if (dsSeatMap != null)
            {
                SeatMap.EquipmentNo = Equipmentno;
                SeatMap.ErrorMessage = "";

                DataTable dt = new DataTable();

                dt = dsSeatMap.Tables[0];

                DataView view = new DataView(dt);
                DataTable distinctValues = view.ToTable(true, "DeckNo");

                SeatMap.decks = new List<InsuranceDataContract.Decks>();

                for (int i = 0; i < distinctValues.Rows.Count; i++)
                {
                    InsuranceDataContract.Decks obj = new InsuranceDataContract.Decks();

                    obj.Deckno = int.Parse(distinctValues.Rows[i]["deckno"].ToString());

                    obj.rownums = new List<InsuranceDataContract.Rownum>();

                    DataView viewRow = new DataView(dt, "deckno=" + obj.Deckno, "", DataViewRowState.CurrentRows);

                    DataTable distinctRow = viewRow.ToTable(true, "DeckNo", "Rownum");
                    for (int j = 0; j < distinctRow.Rows.Count; j++)
                    {
                        InsuranceDataContract.Rownum objRow = new InsuranceDataContract.Rownum();

                        objRow.Rowno = int.Parse(distinctRow.Rows[j]["Rownum"].ToString());

                        objRow.colnums = new List<InsuranceDataContract.Colnum>();

                        DataTable dtnew = new DataTable();

                        dtnew = dt.Clone();

                        DataRow[] dsrows = dt.Select("deckno='" + distinctRow.Rows[j]["deckno"].ToString() + "' and rownum='" + distinctRow.Rows[j]["rownum"].ToString() + "'");

                        foreach (DataRow dr in dsrows)
                        {
                            dtnew.ImportRow(dr);
                        }



                        DataView viewCol = new DataView(dtnew);


                        DataTable distinctCol = viewCol.ToTable(true, "Colnum");
                        for (int k = 0; k < distinctCol.Rows.Count; k++)
                        {

                            DataTable dtswr = new DataTable();

                            dtswr = dt.Clone();

                            DataRow[] _dsrows = dt.Select("deckno='" + distinctRow.Rows[j]["deckno"].ToString() + "' and rownum='" + distinctRow.Rows[j]["rownum"].ToString() + "' and colnum='" + distinctCol.Rows[k]["colnum"].ToString() + "'");

                            foreach (DataRow dr in _dsrows)
                            {
                                dtswr.ImportRow(dr);
                            }

                            InsuranceDataContract.Colnum objCol = new InsuranceDataContract.Colnum();

                            objCol.Colno = int.Parse(distinctCol.Rows[k]["colnum"].ToString());

                            objCol.seats = new List<InsuranceDataContract.SeatClass>();
                            for (int l = 0; l < dtswr.Rows.Count; l++)
                            {
                                if (dtswr.Rows[l]["deckno"].ToString() == distinctValues.Rows[i]["deckno"].ToString() && dtswr.Rows[l]["Rownum"].ToString() == distinctRow.Rows[j]["Rownum"].ToString() && dtswr.Rows[l]["colnum"].ToString() == distinctCol.Rows[k]["colnum"].ToString())
                                {

                                    InsuranceDataContract.SeatClass seat = new InsuranceDataContract.SeatClass();

                                    seat.IsAisle = bool.Parse(dtswr.Rows[l]["Isaisle"].ToString());
                                    seat.IsEmergencyExit = bool.Parse(dtswr.Rows[l]["IsEmergencyExit"].ToString());
                                    // Availability is fixed to true and the fare to 0, as in
                                    // GetSeatStructure, because this table carries no fare columns
                                    // that are read.
                                    seat.IsSeatAvailable = true;
                                    seat.IsWindowSeat = bool.Parse(dtswr.Rows[l]["Iswindow"].ToString());

                                    seat.Length = dtswr.Rows[l]["length"].ToString();
                                    seat.Pitch = dtswr.Rows[l]["pitch"].ToString();
                                    seat.SeatFare = 0;
                                    seat.SeatNo = dtswr.Rows[l]["seatnumber"].ToString();
                                    seat.SeatType = dtswr.Rows[l]["seattype"].ToString();
                                    seat.Width = dtswr.Rows[l]["width"].ToString();

                                    objCol.seats.Add(seat);
                                }

                            }
                            objRow.colnums.Add(objCol);

                        }

                        obj.rownums.Add(objRow);
                    }

                    SeatMap.decks.Add(obj);
                }

                var resultJsaon = JsonConvert.SerializeObject(SeatMap);
            }

            else
            {
                SeatMap.ErrorMessage = "No Records";
            }

            // A null data set still returns a map, with ErrorMessage "No Records" and decks left
            // unset.
            return SeatMap;
        }

        /// <summary>
        /// Fare seat map for the sector in seatUI; only the first three characters of Sector go to
        /// quoteDAO, so a sector "ABCXYZ" queries with "ABC". Any exception is logged and the map
        /// is returned, never thrown.
        /// </summary>
        [HttpPost]
        public InsuranceDataContract.SeatMapResponse GetSeats(InsuranceDataContract.UIGetSeat seatUI)
        {
            InsuranceDataContract.SeatMapResponse SeatMap = new InsuranceDataContract.SeatMapResponse();

            try
            {

                // Up to 20 calls are made until quoteDAO returns a non-null data set. The calls
                // follow one another without any wait, and if all of them return null the map
                // keeps ErrorMessage "No Records".
                for (int attempt = 0; attempt < 20; attempt++)
                {
                    DataSet dsSeatMap = new DataSet();

                    // Substring(0, 3) requires a Sector of at least three characters; a shorter or
                    // null Sector throws, and the catch below logs it.
                    dsSeatMap = quoteDAO.GetSeatStructureFare(seatUI.EnquiryNo, seatUI.AirlineCode, seatUI.Sector.Substring(0, 3));

                    if (dsSeatMap != null)
                    {
                        // Equipmentno and Sector come from the first row, so the table needs at
                        // least one row; an empty table throws into the catch.
                        SeatMap.EquipmentNo = dsSeatMap.Tables[0].Rows[0]["Equipmentno"].ToString();
                        SeatMap.Sector = dsSeatMap.Tables[0].Rows[0]["Sector"].ToString();
                        // Clearing ErrorMessage replaces any "No Records" left by earlier null
                        // attempts.
                        SeatMap.ErrorMessage = "";

                        DataTable dt = new DataTable();

                        dt = dsSeatMap.Tables[0];

                        DataView view = new DataView(dt);
                        DataTable distinctValues = view.ToTable(true, "DeckNo");

                        SeatMap.decks = new List<InsuranceDataContract.Decks>();

                        for (int i = 0; i < distinctValues.Rows.Count; i++)
                        {
                            InsuranceDataContract.Decks obj = new InsuranceDataContract.Decks();

                            obj.Deckno = int.Parse(distinctValues.Rows[i]["deckno"].ToString());

                            obj.rownums = new List<InsuranceDataContract.Rownum>();

                            DataView viewRow = new DataView(dt, "deckno=" + obj.Deckno, "", DataViewRowState.CurrentRows);

                            DataTable distinctRow = viewRow.ToTable(true, "DeckNo", "Rownum");
                            // Each row is grouped by column through the same clone-and-select
                            // steps as GetSeatStructure, but here the seats keep their stored
                            // availability and fare.
                            for (int j = 0; j < distinctRow.Rows.Count; j++)
                            {
                                InsuranceDataContract.Rownum objRow = new InsuranceDataContract.Rownum();

                                objRow.Rowno = int.Parse(distinctRow.Rows[j]["Rownum"].ToString());

                                objRow.colnums = new List<InsuranceDataContract.Colnum>();

                                DataTable dtnew = new DataTable();

                                dtnew = dt.Clone();

                                DataRow[] dsrows = dt.Select("deckno='" + distinctRow.Rows[j]["deckno"].ToString() + "' and rownum='" + distinctRow.Rows[j]["rownum"].ToString() + "'");

                                foreach (DataRow dr in dsrows)
                                {
                                    dtnew.ImportRow(dr);
                                }



                                DataView viewCol = new DataView(dtnew);


                                DataTable distinctCol = viewCol.ToTable(true, "Colnum");
                                for (int k = 0; k < distinctCol.Rows.Count; k++)
                                {

                                    DataTable dtswr = new DataTable();

                                    dtswr = dt.Clone();

                                    DataRow[] _dsrows = dt.Select("deckno='" + distinctRow.Rows[j]["deckno"].ToString() + "' and rownum='" + distinctRow.Rows[j]["rownum"].ToString() + "' and colnum='" + distinctCol.Rows[k]["colnum"].ToString() + "'");

                                    foreach (DataRow dr in _dsrows)
                                    {
                                        dtswr.ImportRow(dr);
                                    }

                                    InsuranceDataContract.Colnum objCol = new InsuranceDataContract.Colnum();

                                    objCol.Colno = int.Parse(distinctCol.Rows[k]["colnum"].ToString());

                                    objCol.seats = new List<InsuranceDataContract.SeatClass>();
                                    for (int l = 0; l < dtswr.Rows.Count; l++)
                                    {
                                        if (dtswr.Rows[l]["deckno"].ToString() == distinctValues.Rows[i]["deckno"].ToString() && dtswr.Rows[l]["Rownum"].ToString() == distinctRow.Rows[j]["Rownum"].ToString() && dtswr.Rows[l]["colnum"].ToString() == distinctCol.Rows[k]["colnum"].ToString())
                                        {

                                            InsuranceDataContract.SeatClass seat = new InsuranceDataContract.SeatClass();

                                            // TryParse sets its out value to false or 0 when the
                                            // text does not parse, so a bad flag or fare never
                                            // throws; for example, an empty IsSeatAvailable reads
                                            // as an unavailable seat.
                                            bool Isaisle = false;
                                            bool IsEmergencyExit = false;
                                            bool IsSeatAvailable = false;
                                            bool Iswindow = false;
                                            double SeatFare = 0;

                                            bool.TryParse(dtswr.Rows[l]["Isaisle"].ToString(), out Isaisle);
                                            seat.IsAisle = Isaisle;

                                            bool.TryParse(dtswr.Rows[l]["IsEmergencyExit"].ToString(), out IsEmergencyExit);
                                            seat.IsEmergencyExit = IsEmergencyExit;

                                            bool.TryParse(dtswr.Rows[l]["IsSeatAvailable"].ToString(), out IsSeatAvailable);
                                            seat.IsSeatAvailable = IsSeatAvailable;

                                            bool.TryParse(dtswr.Rows[l]["Iswindow"].ToString(), out Iswindow);
                                            seat.IsWindowSeat = Iswindow;

                                            seat.Length = dtswr.Rows[l]["length"].ToString();
                                            seat.Pitch = dtswr.Rows[l]["pitch"].ToString();

                                            // The fare is parsed with the server's current
                                            // culture; for example, "450.00" becomes 450 where the
                                            // decimal separator is a point, and it becomes 0 if
                                            // the text does not parse.
                                            double.TryParse(dtswr.Rows[l]["SeatFare"].ToString(), out SeatFare);
                                            seat.SeatFare = SeatFare;

                                            seat.SeatNo = dtswr.Rows[l]["seatnumber"].ToString();
                                            seat.SeatType = dtswr.Rows[l]["seattype"].ToString();
                                            seat.Width = dtswr.Rows[l]["width"].ToString();
                                            seat.Height = dtswr.Rows[l]["Height"].ToString();

                                            seat.Priority = dtswr.Rows[l]["Priority"].ToString();
                                            seat.SeatFareType = dtswr.Rows[l]["SeatFareType"].ToString();
                                            // unitKey, CompartmentDesignator, Sector and FlightNo
                                            // are copied as text; a table without any of these
                                            // columns throws on the indexer, and the catch logs
                                            // it.
                                            seat.unitKey = dtswr.Rows[l]["unitKey"].ToString();

                                            seat.CompartmentDesignator = dtswr.Rows[l]["CompartmentDesignator"].ToString();
                                            seat.Sector = dtswr.Rows[l]["Sector"].ToString();
                                            seat.FlightNo = dtswr.Rows[l]["FlightNo"].ToString();

                                            objCol.seats.Add(seat);
                                        }

                                    }
                                    objRow.colnums.Add(objCol);

                                }

                                obj.rownums.Add(objRow);
                            }

                            SeatMap.decks.Add(obj);
                        }
                        var resultJsaon = JsonConvert.SerializeObject(SeatMap);

                        // Stops retrying as soon as one non-null data set has been turned into a
                        // map.
                        break;
                    }
                    else
                    {
                       SeatMap.ErrorMessage = "No Records";
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, with the enquiry number. The caller still
                // gets SeatMap with ErrorMessage as last set, for example empty with a partly
                // built decks list if the failure came while grouping seats.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetItineraryDetails", ex.Message.ToString(), seatUI.EnquiryNo, "GetSeatStructureFare");
            }
            return SeatMap;
        }


        /// <summary>
        /// Single-attempt form of GetSeats that takes its values directly. Sector is passed to
        /// quoteDAO unchanged rather than cut to three characters, and an exception is logged and
        /// swallowed.
        /// </summary>
        public InsuranceDataContract.SeatMapResponse GetSeatStructureFare(string EnquiryNo, string AirlineCode,string Sector)
        {
            InsuranceDataContract.SeatMapResponse SeatMap = new InsuranceDataContract.SeatMapResponse();

            try
            {

                DataSet dsSeatMap = new DataSet();

                // A null data set gives "No Records"; an empty first table throws at the Rows[0]
                // reads and ends in the catch.
                dsSeatMap = quoteDAO.GetSeatStructureFare(EnquiryNo, AirlineCode, Sector);

                if (dsSeatMap != null)
                {
                    SeatMap.EquipmentNo = dsSeatMap.Tables[0].Rows[0]["Equipmentno"].ToString();
                    SeatMap.Sector = dsSeatMap.Tables[0].Rows[0]["Sector"].ToString();
                    SeatMap.ErrorMessage = "";

                    DataTable dt = new DataTable();

                    dt = dsSeatMap.Tables[0];

                    DataView view = new DataView(dt);
                    DataTable distinctValues = view.ToTable(true, "DeckNo");

                    SeatMap.decks = new List<InsuranceDataContract.Decks>();

                    for (int i = 0; i < distinctValues.Rows.Count; i++)
                    {
                        InsuranceDataContract.Decks obj = new InsuranceDataContract.Decks();

                        obj.Deckno = int.Parse(distinctValues.Rows[i]["deckno"].ToString());

                        obj.rownums = new List<InsuranceDataContract.Rownum>();

                        DataView viewRow = new DataView(dt, "deckno=" + obj.Deckno, "", DataViewRowState.CurrentRows);

                        DataTable distinctRow = viewRow.ToTable(true, "DeckNo", "Rownum");
                        for (int j = 0; j < distinctRow.Rows.Count; j++)
                        {
                            InsuranceDataContract.Rownum objRow = new InsuranceDataContract.Rownum();

                            objRow.Rowno = int.Parse(distinctRow.Rows[j]["Rownum"].ToString());

                            objRow.colnums = new List<InsuranceDataContract.Colnum>();

                            DataTable dtnew = new DataTable();

                            dtnew = dt.Clone();

                            DataRow[] dsrows = dt.Select("deckno='" + distinctRow.Rows[j]["deckno"].ToString() + "' and rownum='" + distinctRow.Rows[j]["rownum"].ToString() + "'");

                            foreach (DataRow dr in dsrows)
                            {
                                dtnew.ImportRow(dr);
                            }



                            DataView viewCol = new DataView(dtnew);


                            DataTable distinctCol = viewCol.ToTable(true, "Colnum");
                            for (int k = 0; k < distinctCol.Rows.Count; k++)
                            {

                                DataTable dtswr = new DataTable();

                                dtswr = dt.Clone();

                                DataRow[] _dsrows = dt.Select("deckno='" + distinctRow.Rows[j]["deckno"].ToString() + "' and rownum='" + distinctRow.Rows[j]["rownum"].ToString() + "' and colnum='" + distinctCol.Rows[k]["colnum"].ToString() + "'");

                                foreach (DataRow dr in _dsrows)
                                {
                                    dtswr.ImportRow(dr);
                                }

                                InsuranceDataContract.Colnum objCol = new InsuranceDataContract.Colnum();

                                objCol.Colno = int.Parse(distinctCol.Rows[k]["colnum"].ToString());

                                objCol.seats = new List<InsuranceDataContract.SeatClass>();
                                for (int l = 0; l < dtswr.Rows.Count; l++)
                                {
                                    if (dtswr.Rows[l]["deckno"].ToString() == distinctValues.Rows[i]["deckno"].ToString() && dtswr.Rows[l]["Rownum"].ToString() == distinctRow.Rows[j]["Rownum"].ToString() && dtswr.Rows[l]["colnum"].ToString() == distinctCol.Rows[k]["colnum"].ToString())
                                    {

                                        InsuranceDataContract.SeatClass seat = new InsuranceDataContract.SeatClass();

                                        // Same parse defaults as GetSeats: unparsable flags read
                                        // as false and an unparsable fare as 0, so only missing
                                        // columns or non-numeric deck, row or column values end
                                        // the grouping.
                                        bool Isaisle = false;
                                        bool IsEmergencyExit = false;
                                        bool IsSeatAvailable = false;
                                        bool Iswindow = false;
                                        double SeatFare = 0;

                                        bool.TryParse(dtswr.Rows[l]["Isaisle"].ToString(), out Isaisle);
                                        seat.IsAisle = Isaisle;

                                        bool.TryParse(dtswr.Rows[l]["IsEmergencyExit"].ToString(), out IsEmergencyExit);
                                        seat.IsEmergencyExit = IsEmergencyExit;

                                        bool.TryParse(dtswr.Rows[l]["IsSeatAvailable"].ToString(), out IsSeatAvailable);
                                        seat.IsSeatAvailable = IsSeatAvailable;

                                        bool.TryParse(dtswr.Rows[l]["Iswindow"].ToString(), out Iswindow);
                                        seat.IsWindowSeat = Iswindow;

                                        seat.Length = dtswr.Rows[l]["length"].ToString();
                                        seat.Pitch = dtswr.Rows[l]["pitch"].ToString();

                                        double.TryParse(dtswr.Rows[l]["SeatFare"].ToString(), out SeatFare);
                                        seat.SeatFare = SeatFare;

                                        seat.SeatNo = dtswr.Rows[l]["seatnumber"].ToString();
                                        seat.SeatType = dtswr.Rows[l]["seattype"].ToString();
                                        seat.Width = dtswr.Rows[l]["width"].ToString();
                                        seat.Height = dtswr.Rows[l]["Height"].ToString();

                                        seat.Priority = dtswr.Rows[l]["Priority"].ToString();
                                        seat.SeatFareType = dtswr.Rows[l]["SeatFareType"].ToString();
                                        seat.unitKey = dtswr.Rows[l]["unitKey"].ToString();

                                        seat.CompartmentDesignator = dtswr.Rows[l]["CompartmentDesignator"].ToString();
                                        seat.Sector = dtswr.Rows[l]["Sector"].ToString();
                                        seat.FlightNo = dtswr.Rows[l]["FlightNo"].ToString();

                                        objCol.seats.Add(seat);
                                    }

                                }
                                objRow.colnums.Add(objCol);

                            }

                            obj.rownums.Add(objRow);
                        }

                        SeatMap.decks.Add(obj);
                    }
                    var resultJsaon = JsonConvert.SerializeObject(SeatMap);
                }
                else
                {
                    SeatMap.ErrorMessage = "No Records";
                }

            }
            catch (Exception ex)
            {
                // Failures are logged against EnquiryNo and swallowed, so the returned map may be
                // empty or partly built while its ErrorMessage is still empty.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetItineraryDetails", ex.Message.ToString(), EnquiryNo, "GetSeatStructureFare");
            }

            return SeatMap;
        }

        /// <summary>
        /// Assigns seats through the InsurerServicesClient. The raw request is saved first,
        /// quoteDAO then builds the service request from enq, and the client's response is returned
        /// unchanged.
        /// </summary>
        [HttpPost]
        public InsuranceDataContract.AssignSeatsResponse AssignSeats(InsuranceDataContract.AssignSeatsClass enq, string UID)
        {

            Insurance.Reference.Spicejet.InsurerServicesClient client = new Insurance.Reference.Spicejet.InsurerServicesClient();
            // The caller's object is serialized and stored under its enquiry number before any
            // other call, so the record exists even if the DAO or service call below throws.
            string strRequest = Utilities.ToJSON(enq);
            InsuranceDataContract.AssignSeatsRequest request = new InsuranceDataContract.AssignSeatsRequest();
            Utilities.SaveStringRequestResponse("SpiceJet", "AssignSeats", strRequest, enq.EnquiryNo);
            request = AssignSeatsRequestMethod(enq);
            // EnquiryNo and SessionId are set after the DAO call, so the values from enq override
            // whatever AssignSeatsRequest returned; the DAO result must be non-null for these
            // assignments to work.
            request.EnquiryNo = enq.EnquiryNo;
            request.SessionId = enq.SessionId;
            InsuranceDataContract.AssignSeatsResponse response = new InsuranceDataContract.AssignSeatsResponse();
            // ServiceCode and UID are forwarded unchanged. There is no catch here, so service
            // failures propagate to the Web API pipeline.
            response = client.AssignSeats(request, enq.ServiceCode, UID);

            return response;

        }


        /// <summary>
        /// Keeps the mapping from AssignSeatsClass to AssignSeatsRequest inside quoteDAO; the
        /// object created first is replaced by the DAO result.
        /// </summary>
        private InsuranceDataContract.AssignSeatsRequest AssignSeatsRequestMethod(InsuranceDataContract.AssignSeatsClass enq)
        {
            InsuranceDataContract.AssignSeatsRequest request = new InsuranceDataContract.AssignSeatsRequest();

            request = quoteDAO.AssignSeatsRequest(enq);

            return request;
        }

        /// <summary>
        /// Rebooks an existing enquiry under a new enquiry number and returns that number at once,
        /// while the new flight search runs asynchronously.
        /// </summary>
        [HttpPost]
        public string RebookFlight(InsuranceDataContract.LocalAPIRequest enq)
        {
            string strRequest;
            string sessionId = string.Empty;
            // The old number must be copied before EnquiryNo is overwritten, because the booking
            // lookup and cancellation below use it; the same enq object then carries both numbers
            // into the stored request.
            enq.OldEnquiryNo = enq.EnquiryNo;
            enq.EnquiryNo = Convert.ToString(quoteDAO.GetEnquiryNo());
            InsurerServicesClient SpiceClient = new Insurance.Reference.Spicejet.InsurerServicesClient();

            // Service code "SG" opens a session with CreateSession, and "IN" or "6E" use the other
            // create call; any other code leaves sessionId empty, and the later calls receive that
            // empty session.
            if (enq.ServiceCode == "SG")
            {
                sessionId = SpiceClient.CreateSession(enq.EnquiryNo, "");

            }
            else if (enq.ServiceCode == "IN" || enq.ServiceCode == "6E")
            {
                sessionId = SpiceClient.CreateIndigoSession(enq.EnquiryNo, "");
            }

            // The record locator is looked up by the old enquiry number, so the booking that is
            // fetched and cancelled belongs to the enquiry being replaced.
            string pnr = quoteDAO.GetRecordLocator(enq.OldEnquiryNo);

            // Both calls use the old enquiry number and the session created above; the booking is
            // fetched first and then cancelled.
            SpiceClient.GetBooking(enq.OldEnquiryNo, pnr, sessionId, enq.ServiceCode, enq.UserId);

            SpiceClient.CancelAll(enq.OldEnquiryNo, sessionId, enq.ServiceCode, enq.UserId);

            // The request, now holding both the old and new enquiry numbers, is saved and inserted
            // under the new number only after the cancellation. If the service calls above throw,
            // no new enquiry record is written.
            strRequest = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("SpiceJet", "RebookFlight", strRequest, enq.EnquiryNo);
            quoteDAO.InsertEnquiryRequest(enq);

            // objRequest refers to the same object as enq, not a copy, so the search receives the
            // updated enquiry numbers.
            InsuranceDataContract.LocalAPIRequest objRequest = new InsuranceDataContract.LocalAPIRequest();
            objRequest = enq;
            GetRebookFlightResponse(objRequest, sessionId);

            // Returns before the asynchronous search has completed.
            return enq.EnquiryNo;

        }
        /// <summary>
        /// Starts the flight search on a new client through the Begin method and returns
        /// immediately. No callback is passed and the IAsyncResult is not kept past this method, so
        /// the rebook neither waits for nor observes the outcome.
        /// </summary>
        private void GetRebookFlightResponse(InsuranceDataContract.LocalAPIRequest allinfo, string sessionId)
        {
            Insurance.Reference.Spicejet.InsurerServicesClient _SpiceJet = new Insurance.Reference.Spicejet.InsurerServicesClient();

            IAsyncResult RebookFlightResult = _SpiceJet.BeginGetSpiceJetFlights(allinfo, null, sessionId, "", null, null);

        }

        /// <summary>
        /// Lists cancellation entries from quoteDAO's first table by a JSON round trip. Json.NET
        /// writes a DataTable as an array of objects keyed by column name, and deserialization
        /// fills the Cancellation properties whose names match those keys, ignoring case.
        /// </summary>
        [HttpGet]
        public List<InsuranceDataContract.Cancellation> Cancellation()
        {
            DataSet ds = new DataSet();
            // The data set must be non-null and hold at least one table; this method has no null
            // check or catch.
            ds = quoteDAO.GetCancellation();
            DataTable dt = ds.Tables[0];
            HttpResponseMessage response = Request.CreateResponse(HttpStatusCode.OK);
            var resultJsaon = JsonConvert.SerializeObject(dt, Newtonsoft.Json.Formatting.Indented);
            response.Content = new StringContent(resultJsaon, Encoding.UTF8, "application/json");
            List<InsuranceDataContract.Cancellation> objRoutes = JsonConvert.DeserializeObject<List<InsuranceDataContract.Cancellation>>(resultJsaon);
            return objRoutes;

        }
    }
}
