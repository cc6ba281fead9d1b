/*
 * Parses a JSON response as a dynamic object and walks its top-level properties. "errors" and
 * "messages" entries are written to the error log under the enquiry number. Each item of the
 * "data" array has its journeys converted from JSON to XML and loaded into a DataSet, whose "Root"
 * table is read. Any exception is caught and logged with the same enquiry number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.Json;
using InsuranceCommon;
using InsuranceDataContract;
using Newtonsoft.Json;

namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        public void SaveDivideJourneys(string Json, string EnquiryNo)
        {
            ResultClass result = new ResultClass();
            try
            {


                var jsonString = JsonConvert.DeserializeObject<dynamic>(Json);
                // Enumerating the parsed object yields its top-level properties, so errorObj.Name
                // is the property key.
                foreach (var errorObj in jsonString)
                {

                    var ErrorName = (string)(errorObj.Name);
                    if (ErrorName == "errors")
                    {
                        // Only the first error's message is logged.
                        InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryDetailsAPI", errorObj.Value[0].message.ToString(), EnquiryNo, "SaveSeatMaps");
                    }
                    if (errorObj.Name == "messages")
                    {
                        // Messages containing "MalformedRequest" are not logged.
                        if (!errorObj.Value[0].value.ToString().Contains("MalformedRequest"))
                        {
                            InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryDetailsAPI", errorObj.Value[0].value.ToString(), EnquiryNo, "SaveSeatMaps");
                        }
                    }
                    if (((string)errorObj.Name) == "data")
                    {
                        var journeyData = errorObj.Value;
                        if (journeyData.ToString().Length > 0)
                        {
                            // Casting to ICollection gives the item count; a value that is not a
                            // collection throws and is logged by the catch.
                            int count = ((System.Collections.ICollection)journeyData).Count;
                            for (int counter = 0; counter < count; counter++)
                            {
                                string xmlString = ConvertJsonObjectToXml(journeyData[counter].journeys.ToString());
                                DataSet ds1 = ConvertXmlToDataSet(xmlString);
                                DataTable table = ds1.Tables["Root"];

                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            { InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryDetailsAPI", ex.Message.ToString(), EnquiryNo, "SaveSeatMaps"); }
        }
    }
}
