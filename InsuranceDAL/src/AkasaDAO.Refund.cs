/*
 * Works out the refund-side fare components (commission, discount, GST on commission, TDS, service
 * charge and its GST) for a booking given as JSON, and stores a refund amount through a stored
 * procedure. GetRefundDetails first resolves the internal user id for the provider username. It
 * then walks each top-level JSON property and loads rule rows and flag settings for that user and
 * booked date through GetUserStats. Only the first rule row that matches the booking's carrier and
 * trip "D" fills the response. SaveRefundAmount is independent of it and logs failures instead of
 * throwing them.
 */
using AirIndiaEx;
using InsuranceCommon;
using InsuranceDataContract;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Serialization;

namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        /// <summary>
        /// All amounts are returned as strings. If no rule row matches for any JSON property, only
        /// amount is set on the response.
        /// </summary>
        public UIRefundResponse GetRefundDetails(string Json, string UID)
        {
            UIRefundResponse resp = new UIRefundResponse();
            float BasicCommPer = 0.0f;
            float BasicServPer = 0.0f;
            float YQCommPer = 0.0f;
            float YQServPer = 0.0f;
            float gst = 0.0f;
            float tdsRate = 0.0f;
            float tdsamt = 0.0f;
            float servicechggst = 0.0f;
            float servicechg = 0.0f;
            float Discount = 0.0f;

            // These flags live outside both loops. They are refreshed only when the second result
            // table has a row, so otherwise they keep false or the values read on an earlier pass.
            Boolean GstonCommApply = false;
            Boolean GstonPromocodeApply = false;
            Boolean TdsApply = false;
            Boolean ServChargeApply = false;
            Boolean GSTonSchg_MfeeApply = false;

            //User credentials
            string providerQry = "select top 1  UserId from UserProviders uu where (uu.ProviderUsername = (select Id from UserProviderCredentials cc where cc.ProviderUsername = @UID)) or  userid='agent@agency.example' order by case when userid='agent@agency.example' then 1 else 0 end ";
            // The ORDER BY puts the fixed fallback user id after any user mapped to the provider
            // username, so TOP 1 picks the fallback only when no mapping row exists.
            DbCommand dbCommand1 = _policyDb.GetSqlStringCommand(providerQry);
            _policyDb.AddInParameter(dbCommand1, "@UID", DbType.String, UID);
            string UserId = Convert.ToString(_policyDb.ExecuteScalar(dbCommand1));

            // Each property value is read through dynamic binding and must contain
            // breakdown.balanceDue, info.owningCarrierCode and info.bookedDate. Nothing here
            // catches a failure caused by a malformed payload.
            dynamic dynJson = JsonConvert.DeserializeObject(Json);

            DataSet dsFares = new DataSet();

            foreach (var item in dynJson)
            {
                string Airlinecode = item.Name;
                dynamic fare = item.Value;

                // This is overwritten for each JSON property, and the calculations below use the
                // current property's balance due.
                resp.amount = fare.breakdown.balanceDue.ToString();
                string CarrierCode = fare.info.owningCarrierCode.ToString();
                string BookedDate = fare.info.bookedDate.ToString();

                // Table 0 is expected to hold the rule rows with carrier, trip, charge and
                // commission columns. Table 1 is expected to hold a single row of on/off flags.
                dsFares = GetUserStats(UserId, Convert.ToString(BookedDate));

                foreach (DataRow r in dsFares.Tables[0].Rows)
                {
                    // The per-row working values are reset here, but Discount, gst and servicechg
                    // are not.
                    YQCommPer = 0.0f;
                    YQServPer = 0.0f;
                    BasicCommPer = 0.0f;
                    tdsRate = 0.0f;
                    servicechggst = 0.0f;
                    BasicServPer = 0.0f;
                    tdsamt = 0.0f;

                    if (dsFares.Tables[1].Rows.Count > 0)
                    {
                        DataRow rowStats = dsFares.Tables[1].Rows[0];
                        GstonCommApply = Convert.ToBoolean(rowStats["GstonCommApply"]);
                        GstonPromocodeApply = Convert.ToBoolean(rowStats["GstonPromocodeApply"]);
                        TdsApply = Convert.ToBoolean(rowStats["TdsApply"]);
                        ServChargeApply = Convert.ToBoolean(rowStats["ServiceChgApply"]);
                        GSTonSchg_MfeeApply = Convert.ToBoolean(rowStats["GSTonSchg_MfeeApply"]);
                    }

                    // Only the first row matching carrier and trip "D" is used, because of the
                    // break after the response is filled.
                    if (r["airlinecode"].ToString() == CarrierCode && r["trip"].ToString() == "D")
                    {
                        float AMOUNT = 0.0f;
                        AMOUNT = Convert.ToSingle(resp.amount);

                        // For example, with amount 1000, sc_basic 2, sc_yq 1 and sc_flat 50, the
                        // service charge is 20 + 10 + 50 = 80. If markupaddin is BASIC, AMOUNT
                        // becomes 1080.
                        if (r["sc_type"].ToString() == "Basic + YQ")
                        {
                            BasicServPer = Convert.ToSingle(r["sc_basic"]);
                            YQServPer = Convert.ToSingle(r["sc_yq"]);
                            BasicServPer = (AMOUNT * (BasicServPer / 100.00f));
                            YQServPer = (AMOUNT * (YQServPer / 100.00f));
                            servicechg = (BasicServPer + YQServPer + Convert.ToSingle(r["sc_flat"]));
                            if (Convert.ToString(r["markupaddin"]).ToUpper() == "BASIC")
                                AMOUNT = AMOUNT + servicechg;
                        }
                        else if (r["sc_type"].ToString() == "Basic")
                        {
                            BasicServPer = Convert.ToSingle(r["sc_basic"]);
                            BasicServPer = (AMOUNT * (BasicServPer / 100.00f));
                            servicechg = (BasicServPer + Convert.ToSingle(r["sc_flat"]));
                            if (Convert.ToString(r["markupaddin"]).ToUpper() == "BASIC")
                                AMOUNT = AMOUNT + servicechg;
                        }

                        // Commission re-reads resp.amount, so any markup added to AMOUNT above
                        // does not change it. For example, 1000 with basic 3, yq 1 and com_flat 20
                        // gives 30 + 10 + 20 = 60.
                        if (r["commissiontype"].ToString() == "Basic + YQ")
                        {
                            float AMOUNT1 = 0.0f;
                            AMOUNT1 = Convert.ToSingle(resp.amount);
                            BasicCommPer = Convert.ToSingle(r["basic"]);
                            YQCommPer = Convert.ToSingle(r["yq"]);
                            BasicCommPer = (AMOUNT1 * (BasicCommPer / 100.00f));
                            YQCommPer = (AMOUNT1 * (YQCommPer / 100.00f));
                            BasicCommPer = (BasicCommPer + YQCommPer + (Convert.ToSingle(r["com_flat"])));
                            Discount = Convert.ToSingle(r["Discount"]);
                        }
                        else if (r["commissiontype"].ToString() == "Basic")
                        {
                            float AMOUNT1 = 0.0f;
                            AMOUNT1 = Convert.ToSingle(resp.amount);
                            BasicCommPer = Convert.ToSingle(r["basic"]);
                            BasicCommPer = (AMOUNT1 * (BasicCommPer / 100.00f));
                            BasicCommPer = (BasicCommPer + (Convert.ToSingle(r["com_flat"])));
                            Discount = Convert.ToSingle(r["Discount"]);
                        }

                        resp.commAmt = Convert.ToString(BasicCommPer);
                        resp.Discount = Convert.ToString(Discount);

                        // GST is a percentage of the commission: with stax_per 18, a commission of
                        // 60 gives 10.8.
                        if (GstonCommApply == true)
                        {
                            gst = Convert.ToSingle(r["stax_per"]);
                            gst = (BasicCommPer * (gst / 100.00f));
                        }
                        else
                        {
                            gst = 0;
                        }
                        resp.gstcomm = Convert.ToString(gst);

                        // BasicCommPer is reduced by GST only after commAmt has been stored, so
                        // the response keeps the gross commission. For example, (60 - 10.8) at 5%
                        // gives a TDS of 2.46.
                        if (TdsApply == true)
                        {
                            tdsRate = Convert.ToSingle(r["tds_per"]);
                            BasicCommPer = BasicCommPer - gst; //deduct GST before calculating tds
                            tdsamt = (BasicCommPer * (tdsRate / 100.00f));
                        }
                        else
                        {
                            tdsamt = 0;
                        }
                        resp.tds = Convert.ToString(tdsamt);


                        // When enabled, the flat service_charge column replaces the value computed
                        // from sc_type. Its GST reuses stax_per: 100 at 18% gives 18.
                        if (ServChargeApply == true)
                        {
                            servicechg = Convert.ToSingle(r["service_charge"]);
                            if (GSTonSchg_MfeeApply == true)
                            {
                                servicechggst = Convert.ToSingle(r["stax_per"]);
                                servicechggst = (servicechg * (servicechggst / 100.00f));
                            }
                            else
                            {
                                servicechggst = 0;
                            }
                        }
                        else
                        {
                            servicechggst = 0;
                            servicechg = 0;
                        }
                        resp.servicechg = Convert.ToString(servicechg);
                        resp.servicechggst = Convert.ToString(servicechggst);
                        resp.totalamount = "";

                        break;
                    }
                }
            }


            return resp;
        }

        /// <summary>
        /// Sends the enquiry number, amount, PNR and type to pSaveCancelRefund, all as string
        /// parameters.
        /// </summary>
        public void SaveRefundAmount(string Amount, string EnquiryNo, string PNR, string Type)
        {
            try
            {
                var db = _policyDb;
                var dbCommand = (DbCommand)_policyDb.GetStoredProcCommand("pSaveCancelRefund");
                db.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                db.AddInParameter(dbCommand, "@Amount", DbType.String, Amount);
                db.AddInParameter(dbCommand, "@PNR", DbType.String, PNR);
                db.AddInParameter(dbCommand, "@Type", DbType.String, Type);

                DataSet dsR = db.ExecuteDataSet(dbCommand);
            }
            catch (Exception ex)
            {
                // Exceptions are logged with code 124 and the enquiry number instead of being
                // rethrown, so the caller gets no signal that the save failed.
                InsertErrorLogs(124, "AkasaDAO.cs", "Cancel", ex.Message.ToString(), EnquiryNo, "SaveRefundAmount");
            }

        }

    }
}
