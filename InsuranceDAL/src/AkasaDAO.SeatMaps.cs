/*
 * Takes a seat-map reply in JSON, logs any error or message entries it carries, and saves each
 * seat map in its "data" array through a chain of stored procedures. Each seat map is turned into
 * XML and then a DataSet by helper methods, and its fields are read from the inferred tables. Rows
 * are written parent first: the seat map header, then its fee groups with service charges, then
 * each deck's compartments and finally the seats of each compartment. Ids from the parent
 * procedures' output parameters link each child row to its parent. Any exception ends the whole
 * run and is only logged; rows already written are not undone here.
 */
using InsuranceCommon;
using InsuranceDataContract;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Xml.Linq;

namespace InsuranceDAL
{
    public partial class AkasaDAO: BaseDAO
    {
        /// <summary>
        /// Returns a new SeatMapResponse whose members nothing in this method sets, so callers get
        /// the same result whether or not the save worked. EnquiryNo tags every stored row and log
        /// entry; sessionId is not read.
        /// </summary>
        public InsuranceDataContract.SeatMapResponse SaveSeatMaps(string EnquiryNo, string UID, string sessionId, string Provider, string jsonString)
        {
            InsuranceDataContract.SeatMapResponse response = new InsuranceDataContract.SeatMapResponse();
            try
            {
                // The dynamic parse lets the loops below walk top-level properties by Name and
                // Value and reach nested members by name without declared types.
                dynamic httpResult = JsonConvert.DeserializeObject(jsonString);

                // Each top-level property is checked on its own, so "errors", "messages" and
                // "data" can all appear in one reply and seat maps are still saved after an error
                // is logged.
                foreach (dynamic flightData in httpResult)
                {
                    // Only the message of the first entry in the errors array is logged; any
                    // further errors are dropped.
                    if (Convert.ToString(flightData.Name) == "errors")
                    {
                        InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryDetailsAPI", flightData.Value[0].message.ToString(), EnquiryNo, "SaveSeatMaps");
                    }
                    if (Convert.ToString(flightData.Name) == "messages")
                    {
                        // Messages containing "MalformedRequest" are skipped; any other first
                        // message is logged with the same fixed source values as errors.
                        if (!flightData.Value[0].value.ToString().Contains("MalformedRequest"))
                        {
                            InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryDetailsAPI", flightData.Value[0].value.ToString(), EnquiryNo, "SaveSeatMaps");
                        }
                    }
                    // The data value is expected to be an array of seat maps, one per flight leg,
                    // each with seatMap and fees members.
                    if (Convert.ToString(flightData.Name) == "data")
                    {
                        dynamic seatMapList = flightData.Value;
                        // Text of length zero skips the block; an empty array still passes because
                        // its text is "[]", but its count of zero runs no iteration.
                        if (seatMapList.ToString().Length > 0)
                        {
                            // The count comes from casting the dynamic array to ICollection, since
                            // the loop indexes items by position.
                            int seatMapCount = ((ICollection)seatMapList).Count;
                            for (int index = 0; index < seatMapCount; index++)
                            {
                                dynamic seatmaps = seatMapList[index];
                                // Only the seatMap member goes into this DataSet; fees and decks
                                // are converted on their own further down.
                                string xmlSeatMaps = ConvertJsonObjectToXml(seatmaps.seatMap.ToString());
                                DataSet ds = ConvertXmlToDataSet(xmlSeatMaps);
                                // The "Root" table holds the seat map's top-level scalar fields,
                                // so row 0 supplies every header value below; a missing column
                                // throws and drops to the catch.
                                DataTable seatMapsTab = ds.Tables["Root"];
                                DbCommand dbCmd = _policyDb.GetStoredProcCommand("pSaveSeatAvailabilityResponseAkasaAI");
                                // CommandTimeout is in seconds, so each procedure here may run for
                                // up to 1000 seconds.
                                dbCmd.CommandTimeout = 1000;
                                _policyDb.AddInParameter(dbCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                                // @Provider receives the UID argument and @CarrierCode receives
                                // the Provider argument.
                                _policyDb.AddInParameter(dbCmd, "@Provider", DbType.String, UID);
                                _policyDb.AddInParameter(dbCmd, "@CarrierCode", DbType.String, Provider);
                                _policyDb.AddInParameter(dbCmd, "@ArrivalStation", DbType.String, Convert.ToString(seatMapsTab.Rows[0]["arrivalStation"]));
                                _policyDb.AddInParameter(dbCmd, "@DepartureStation", DbType.String, Convert.ToString(seatMapsTab.Rows[0]["departureStation"]));
                                _policyDb.AddInParameter(dbCmd, "@MarketingCode", DbType.String, Convert.ToString(seatMapsTab.Rows[0]["marketingCode"]));
                                _policyDb.AddInParameter(dbCmd, "@EquipmentType", DbType.String, Convert.ToString(seatMapsTab.Rows[0]["equipmentType"]));
                                _policyDb.AddInParameter(dbCmd, "@EquipmentTypeSuffix", DbType.String, Convert.ToString(seatMapsTab.Rows[0]["equipmentTypeSuffix"]));
                                _policyDb.AddInParameter(dbCmd, "@EquipmentCategory", DbType.String, Convert.ToString(seatMapsTab.Rows[0]["category"]));
                                _policyDb.AddInParameter(dbCmd, "@AvailableUnits", DbType.String, Convert.ToString(seatMapsTab.Rows[0]["availableUnits"]));
                                _policyDb.AddInParameter(dbCmd, "@Name", DbType.String, Convert.ToString(seatMapsTab.Rows[0]["name"]));
                                _policyDb.AddInParameter(dbCmd, "@seatmapReference", DbType.String, Convert.ToString(seatMapsTab.Rows[0]["seatmapReference"]));
                                // Both output parameters are strings of up to 20 characters; their
                                // values link the fee rows and compartment rows to this seat map.
                                _policyDb.AddOutParameter(dbCmd, "@ReturnResponseId", DbType.String, 20);
                                _policyDb.AddOutParameter(dbCmd, "@SeatAvailabilityResponseId", DbType.String, 20);
                                _policyDb.ExecuteNonQuery(dbCmd);
                                // ReturnResponseId becomes @SeatAvailabilityEquipmentInfoId for
                                // every compartment of this seat map's decks.
                                string ReturnResponseId = Convert.ToString(_policyDb.GetParameterValue(dbCmd, "@ReturnResponseId"));
                                // SeatAvailabilityResponseId becomes the parent id of every
                                // passenger fee row saved for this seat map.
                                string SeatAvailabilityResponseId = Convert.ToString(_policyDb.GetParameterValue(dbCmd, "@SeatAvailabilityResponseId"));

                                string xmlSeatFees = ConvertJsonObjectToXml(seatmaps.fees.ToString());
                                ConvertXmlToDataSet(xmlSeatFees);

                                // Each entry of fees carries a Value holding the passengerKey and
                                // a groups collection, so a fee row is saved per passenger and
                                // seat group.
                                foreach (var Fees in seatmaps.fees)
                                {
                                    foreach (var feeGroup in Fees.Value.groups)
                                    {
                                        // Each group is converted on its own, so its DataSet holds
                                        // just one group's fee with its nested tables.
                                        string xmlFees = ConvertJsonObjectToXml(feeGroup.Value.ToString());
                                        DataSet dsFees = ConvertXmlToDataSet(xmlFees);
                                        // The "Root" row holds the group name, and row 0 of the
                                        // "fees" table holds the single fee whose fields fill the
                                        // parameters below.
                                        string SeatGroup = Convert.ToString(dsFees.Tables["Root"].Rows[0]["group"]);

                                        DataRow dr = dsFees.Tables["fees"].Rows[0];
                                        // A separate command, dbCmd1, is used so the seat map's
                                        // dbCmd and its output values stay unchanged while fees
                                        // are saved.
                                        DbCommand dbCmd1 = _policyDb.GetStoredProcCommand("pSaveSeatGroupPassengerFeeAkasaAI");
                                        dbCmd1.CommandTimeout = 1000;
                                        _policyDb.AddInParameter(dbCmd1, "@EnquiryNo", DbType.String, EnquiryNo);
                                        // passengerKey comes straight from the dynamic JSON rather
                                        // than from the DataSet, because it sits outside the
                                        // converted group.
                                        _policyDb.AddInParameter(dbCmd1, "@passengerKey", DbType.String, Fees.Value.passengerKey);
                                        _policyDb.AddInParameter(dbCmd1, "@SeatGroup", DbType.String, SeatGroup);
                                        _policyDb.AddInParameter(dbCmd1, "@SeatAvailabilityResponseId", DbType.String, SeatAvailabilityResponseId);
                                        _policyDb.AddInParameter(dbCmd1, "@SSRCode", DbType.String, Convert.ToString(dr["ssrCode"]));
                                        _policyDb.AddInParameter(dbCmd1, "@SSRNumber", DbType.String, Convert.ToString(dr["ssrNumber"]));
                                        _policyDb.AddInParameter(dbCmd1, "@PaymentNumber", DbType.String, Convert.ToString(dr["paymentNumber"]));
                                        _policyDb.AddInParameter(dbCmd1, "@isConfirmed", DbType.String, Convert.ToString(dr["isConfirmed"]));
                                        _policyDb.AddInParameter(dbCmd1, "@isConfirming", DbType.String, Convert.ToString(dr["isConfirming"]));
                                        _policyDb.AddInParameter(dbCmd1, "@isConfirmingExternal", DbType.String, Convert.ToString(dr["isConfirmingExternal"]));
                                        _policyDb.AddInParameter(dbCmd1, "@FeeCode", DbType.String, Convert.ToString(dr["code"]));
                                        _policyDb.AddInParameter(dbCmd1, "@FeeDetail", DbType.String, Convert.ToString(dr["detail"]));
                                        _policyDb.AddInParameter(dbCmd1, "@passengerFeeKey", DbType.String, Convert.ToString(dr["passengerFeeKey"]));
                                        _policyDb.AddInParameter(dbCmd1, "@FeeOverride", DbType.String, Convert.ToString(dr["override"]));
                                        _policyDb.AddInParameter(dbCmd1, "@FlightReference", DbType.String, Convert.ToString(dr["flightReference"]));
                                        _policyDb.AddInParameter(dbCmd1, "@CreatedDate", DbType.String, Convert.ToString(dr["createdDate"]));
                                        _policyDb.AddInParameter(dbCmd1, "@IsProtected", DbType.String, Convert.ToString(dr["isProtected"]));

                                        MemoryStream ms = new MemoryStream();
                                        // Clone copies the serviceCharges columns without rows,
                                        // and the matching rows are then imported; if the group
                                        // has no serviceCharges table, Tables returns null, this
                                        // line throws and the catch ends all remaining work.
                                        DataTable chargesdt = dsFees.Tables["serviceCharges"].Clone();
                                        // The count check makes no difference to the result: with
                                        // no rows the cloned table is still written, as an empty
                                        // charges document.
                                        if (dsFees.Tables["serviceCharges"].Rows.Count > 0)
                                        {
                                            foreach (DataRow drNew in dsFees.Tables["serviceCharges"].Rows)
                                            {
                                                chargesdt.ImportRow(drNew);
                                            }
                                        }
                                        // The cloned table is written as XML into memory so all of
                                        // this fee's service charges go to the procedure in one
                                        // @XMLCharges value.
                                        chargesdt.WriteXml(ms, true);
                                        // The stream must be rewound after writing, or ReadToEnd
                                        // would start at the end and return an empty string.
                                        ms.Seek(0, SeekOrigin.Begin);
                                        StreamReader sr = new StreamReader(ms);
                                        string myStr = sr.ReadToEnd();

                                        // The charges XML is passed as DbType.Xml and the fee row
                                        // is then written, once per fee group.
                                        _policyDb.AddInParameter(dbCmd1, "@XMLCharges", DbType.Xml, myStr.ToString());
                                        _policyDb.ExecuteNonQuery(dbCmd1);
                                    }
                                }

                                // decks is walked by property, so Deck.Value is one deck's object,
                                // converted into its own DataSet below.
                                foreach (var Deck in seatmaps.seatMap.decks)
                                {
                                    string xmlDeck = ConvertJsonObjectToXml(Deck.Value.ToString());
                                    DataSet dsDeck = ConvertXmlToDataSet(xmlDeck);

                                    // Each "Root" row is one deck; its number is saved with every
                                    // compartment found under it.
                                    foreach (DataRow drDeck in dsDeck.Tables["Root"].Rows)
                                    {
                                        string number = drDeck["number"].ToString();//Deck
                                        // DataSet XML inference adds Root_Id and compartments_Id
                                        // key columns that link nested tables. A compartments row
                                        // belongs to this deck only when its Root_Id matches, e.g.
                                        // deck row Root_Id 0 keeps only compartments rows with
                                        // Root_Id 0.
                                        foreach (DataRow drComp in dsDeck.Tables["compartments"].Rows)
                                        {
                                            if (drComp["Root_Id"].ToString() == drDeck["Root_Id"].ToString())
                                            {
                                                // find & store compartment
                                                foreach (DataTable dtComp in dsDeck.Tables)
                                                {
                                                    // Known structural tables are skipped; any other
                                                    // table in the deck DataSet is taken as holding
                                                    // compartment entries that carry a compartments_Id
                                                    // column. A table here without that column throws on
                                                    // the lookup below.
                                                    if (dtComp.TableName == "units" || dtComp.TableName == "compartments" ||
                                                        dtComp.TableName == "properties" || dtComp.TableName == "Root" ||
                                                        dtComp.TableName == "availabilityPerPassenger")

                                                    { }
                                                    else
                                                    {
                                                        foreach (DataRow drCompNew in dtComp.Rows)
                                                        {
                                                            // A row belongs to the current compartment when its
                                                            // compartments_Id matches; e.g. compartments_Id 1
                                                            // picks only entries nested under that compartment.
                                                            if (drCompNew["compartments_Id"].ToString() == drComp["compartments_Id"].ToString())
                                                            {
                                                                // dbCmd is reassigned to a new command here, after
                                                                // the seat map header's output values have already
                                                                // been read from it.
                                                                dbCmd = _policyDb.GetStoredProcCommand("pSaveSeatAvailabilityCompartmentAkasaAI");
                                                                dbCmd.CommandTimeout = 1000;
                                                                _policyDb.AddInParameter(dbCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                                                                // The compartment is tied to its seat map through
                                                                // ReturnResponseId from the header save, and to its
                                                                // deck through number.
                                                                _policyDb.AddInParameter(dbCmd, "@SeatAvailabilityEquipmentInfoId", DbType.String, ReturnResponseId);
                                                                _policyDb.AddInParameter(dbCmd, "@CompartmentDesignator", DbType.String, Convert.ToString(drCompNew["designator"]));
                                                                _policyDb.AddInParameter(dbCmd, "@Deck", DbType.String, number);
                                                                _policyDb.AddInParameter(dbCmd, "@Length", DbType.String, Convert.ToString(drCompNew["length"]));
                                                                _policyDb.AddInParameter(dbCmd, "@Width", DbType.String, Convert.ToString(drCompNew["width"]));
                                                                _policyDb.AddInParameter(dbCmd, "@AvailableUnits", DbType.String, Convert.ToString(drCompNew["availableUnits"]));
                                                                _policyDb.AddInParameter(dbCmd, "@Orientation", DbType.String, Convert.ToString(drCompNew["orientation"]));
                                                                _policyDb.AddInParameter(dbCmd, "@Sequence", DbType.String, Convert.ToString(drCompNew["sequence"]));
                                                                _policyDb.AddOutParameter(dbCmd, "@ReturnResponseId", DbType.String, 20);
                                                                _policyDb.ExecuteNonQuery(dbCmd);
                                                                // This compartment's new id becomes the
                                                                // @SeatAvailabilityCompartmentId of each seat saved
                                                                // in the loop below.
                                                                string responseid = Convert.ToString(_policyDb.GetParameterValue(dbCmd, "@ReturnResponseId"));
                                                                // find & store seats
                                                                foreach (DataRow drUnits in dsDeck.Tables["units"].Rows)
                                                                {
                                                                    // Seats are matched by compartment designator, not
                                                                    // by compartments_Id, and the search covers every
                                                                    // units row in the deck's DataSet. For example,
                                                                    // compartment "Y" collects every unit whose
                                                                    // compartmentDesignator is "Y".
                                                                    if (drUnits["compartmentDesignator"].ToString() == Convert.ToString(drCompNew["designator"]))
                                                                    {
                                                                        // Each matching unit is saved as one seat row with
                                                                        // its layout fields, then its properties as XML.
                                                                        dbCmd = _policyDb.GetStoredProcCommand("pSaveSeatAvailabilitySeatsAkasaAI");
                                                                        dbCmd.CommandTimeout = 1000;
                                                                        _policyDb.AddInParameter(dbCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                                                                        _policyDb.AddInParameter(dbCmd, "@SeatAvailabilityCompartmentId", DbType.String, responseid);
                                                                        _policyDb.AddInParameter(dbCmd, "@Assignable", DbType.String, Convert.ToString(drUnits["assignable"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@SeatAvailability", DbType.String, Convert.ToString(drUnits["availability"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@CompartmentDesignator", DbType.String, Convert.ToString(drUnits["compartmentDesignator"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@SeatDesignator", DbType.String, Convert.ToString(drUnits["designator"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@SeatType", DbType.String, Convert.ToString(drUnits["type"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@TravelClassCode", DbType.String, Convert.ToString(drUnits["travelClassCode"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@SeatSet", DbType.String, Convert.ToString(drUnits["set"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@SeatGroup", DbType.String, Convert.ToString(drUnits["group"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@Priority", DbType.String, Convert.ToString(drUnits["priority"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@Text", DbType.String, Convert.ToString(drUnits["text"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@setVacancy", DbType.String, Convert.ToString(drUnits["setVacancy"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@SeatAngle", DbType.String, Convert.ToString(drUnits["angle"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@Width", DbType.String, Convert.ToString(drUnits["width"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@Height", DbType.String, Convert.ToString(drUnits["height"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@Zone", DbType.String, Convert.ToString(drUnits["zone"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@X", DbType.String, Convert.ToString(drUnits["x"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@Y", DbType.String, Convert.ToString(drUnits["y"]));
                                                                        _policyDb.AddInParameter(dbCmd, "@unitKey", DbType.String, Convert.ToString(drUnits["unitKey"]));

                                                                        // If the deck has no "properties" table this
                                                                        // reference is null and Clone throws, which ends the
                                                                        // whole save through the catch.
                                                                        DataTable propsdtnew = dsDeck.Tables["properties"];
                                                                        DataTable propsdtTemp = propsdtnew.Clone();
                                                                        foreach (DataRow drProperties in dsDeck.Tables["properties"].Rows)
                                                                        {
                                                                            // Properties are linked to their unit by units_Id,
                                                                            // so a unit with units_Id 3 gets only the property
                                                                            // rows whose units_Id is 3.
                                                                            if (drProperties["units_Id"].ToString() == drUnits["units_Id"].ToString())
                                                                            {
                                                                                propsdtTemp.ImportRow(drProperties);
                                                                            }
                                                                        }
                                                                        MemoryStream msprops = new MemoryStream();
                                                                        // Writing the filtered clone sends only this seat's
                                                                        // properties to @XMLProp, even when it has none.
                                                                        propsdtTemp.WriteXml(msprops, true);
                                                                        msprops.Seek(0, SeekOrigin.Begin);
                                                                        StreamReader srprops = new StreamReader(msprops);
                                                                        string xmlprops = srprops.ReadToEnd();
                                                                        // The properties XML is added last and the seat row
                                                                        // is then written; seats are saved one call at a
                                                                        // time.
                                                                        _policyDb.AddInParameter(dbCmd, "@XMLProp", DbType.Xml, xmlprops.ToString());
                                                                        _policyDb.ExecuteNonQuery(dbCmd);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, under the same fixed source values as
                // error replies, and the method then returns the unfilled response instead of
                // rethrowing.
                InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryDetailsAPI", ex.Message.ToString(), EnquiryNo, "SaveSeatMaps");
            }
            // The same response object is returned on success and on failure, so callers cannot
            // tell from it whether anything was saved.
            return response;
        }
    }
}
