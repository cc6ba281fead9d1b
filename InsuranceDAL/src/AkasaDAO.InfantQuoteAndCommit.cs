/*
 * Reads a provider's JSON booking responses and stores results through stored procedures on
 * _policyDb. GetPNR extracts the record locator and records it through InsertBookingCommitResponse
 * only when the booking is marked paid. InsertInfantQuoteResponse turns each passenger block's
 * service charges into XML, tagging each charge with its sector. Database failures in both insert
 * methods are logged through InsertErrorLogs rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Linq;
using InsuranceDataContract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using InsuranceCommon;
using System.Xml;
using System.Text.Json;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        public void SaveInfantQuote(string EnquiryNo, string UID, string sessionId, string Provider, string jsonString)
        {
        }

        public string GetAmountBeforeBooking(string jsonString)
        {
            string AmountToBePaid = "";
            // Every top-level property is visited, so the last one's balanceDue wins; an empty
            // object returns "". For example, {"a":{"breakdown":{"balanceDue":1500}}} gives
            // "1500".
            dynamic jObject = JsonConvert.DeserializeObject(jsonString);
            foreach (var property in jObject)
            {
                string key = property.Name;
                var value = property.Value;

                AmountToBePaid = value.breakdown.balanceDue.ToString();
            }
            return AmountToBePaid;
        }

        public ResultClass GetPNR(string jsonString, string EnquiryNo, string UID)
        {
            ResultClass result = new ResultClass();
            result.Status = "Error";
            string pnr = "";
            string paidStatus = "";
            // Only the first top-level property is read because of the break below.
            dynamic jObject = JsonConvert.DeserializeObject(jsonString);
            foreach (var property in jObject)
            {
                string key = property.Name;
                var value = property.Value;

                pnr = Convert.ToString(value.recordLocator);
                paidStatus = Convert.ToString(value.info.paidStatus);
                break;
            }
            // The comparison is on the string form, so only a paidStatus of exactly "1" records
            // the PNR. Any other value leaves Status as "Error" and PNR unset.
            if (paidStatus == "1")
            {
                InsertBookingCommitResponse(pnr, EnquiryNo, UID);
                result.PNR = pnr;
                result.Status = "success";
            }
            return result;
        }

        public void InsertBookingCommitResponse(string PNR, string EnquiryNo, string UID)
        {
            try
            {
                DbCommand dbCommand = _policyDb.GetStoredProcCommand(Constants.InsertBookingCommitResponse);
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@RecordLocator", DbType.String, PNR);
                _policyDb.AddInParameter(dbCommand, "@UID", DbType.String, UID);
                _policyDb.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                // Exceptions are logged here and not rethrown, so a caller such as GetPNR cannot
                // tell that the insert failed.
                InsertErrorLogs(124, "AkasaDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertBookingCommitResponse");
            }
        }

        public void InsertInfantQuoteResponse(string jsonString, string EnquiryNo)
        {
            try
            {
                // One command is reused for every top-level property.
                DbCommand dbCommand = _policyDb.GetStoredProcCommand("pInsertInfantQuoteResponse");

                dynamic jObject = JsonConvert.DeserializeObject(jsonString);

                foreach (var property in jObject)
                {
                    string key = property.Name;
                    var value = property.Value;

                    string jsonData = ConvertJsonObjectToXml(value.passengers.ToString());

                    var dataset = ConvertXmlToDataSet(jsonData);

                    // A copy gets the extra Sector column, leaving the source table behind the
                    // view below unchanged.
                    DataTable objtQuoteDetails = dataset.Tables["serviceCharges"].Copy();
                    objtQuoteDetails.Columns.Add("Sector");

                    DataView view = new DataView(dataset.Tables["serviceCharges"]);
                    // Builds the distinct pairs of fees_Id and detail used to look up each fee's
                    // sector.
                    DataTable distinctValues = view.ToTable(true, "fees_Id", "detail");

                    foreach (DataRow row in objtQuoteDetails.Rows)
                    {
                        string fees_Id = row["fees_Id"].ToString();

                        // Single quotes are doubled so the id is safe inside the Select filter
                        // string. If every detail for an id is 'Infant Fee', rows is empty and the
                        // next line throws. The catch then logs it and skips any remaining
                        // properties.
                        var rows = distinctValues.Select("fees_Id= '" + fees_Id.Replace("'", "''") + "' and detail<>'Infant Fee'");

                        // Example: fee 5 with details "Infant Fee" and "BLR-DEL" gives Sector
                        // "BLR-DEL" on both of its charge rows.
                        row["Sector"] = rows[0]["detail"].ToString();
                    }

                    MemoryStream memoryStream = new MemoryStream();
                    objtQuoteDetails.WriteXml(memoryStream, true);
                    // The stream is rewound after writing so that ReadToEnd returns the whole XML,
                    // including the schema that WriteXml(…, true) adds.
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    StreamReader sReader = new StreamReader(memoryStream);

                    string XMLCharges = sReader.ReadToEnd();


                    // The parameters are cleared so that the previous iteration's parameters are
                    // not added a second time.
                    dbCommand.Parameters.Clear();
                    _policyDb.AddInParameter(dbCommand, "@XMLCharges", DbType.Xml, XMLCharges);
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    _policyDb.ExecuteNonQuery(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "AkasaDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertInfantQuoteResponse");
            }
        }
    }
}
