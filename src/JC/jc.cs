/*
 * Implements Ijc by mapping each operation onto a SQL Server stored procedure or query over the
 * "JC" connection string, opening a fresh connection per call. Read methods fill a DataSet, take
 * its first table and turn the rows into typed lists by serializing the table to JSON and
 * deserializing it, letting exceptions propagate. Write methods catch exceptions and report them
 * in their responses instead: order, reserve and addCustomer use Response_Code "1" for success and
 * "0" for failure, while the loyalty responses use status code "0" for success and "1" for
 * failure. sentOTP stores a code from GenerateOTP with a mobile number and points, and redeem
 * sends a mobile, points and validation code to its own procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Net;
using System.IO;
using System.DirectoryServices;
using System.Security.Cryptography;
using Newtonsoft.Json;
using NorleLin.IXRELIN;



namespace NorleLin.JC
{
    public class jc : Ijc
    {
        /// <summary>
        /// Read in the field initializer, so a missing "JC" entry makes ConnectionStrings return
        /// null and constructing jc throws NullReferenceException.
        /// </summary>
        string Constr = System.Configuration.ConfigurationManager.ConnectionStrings["JC"].ConnectionString;
        helper ObjHelp = new helper();      

        public void DoWork()
        {
        }

        /// <summary>
        /// Makes one procedure call per item inside a single transaction, repeating the order-level
        /// fields on every call; with three items the procedure runs three times and commits once,
        /// and a failure on the second rolls back the first. An empty item list commits nothing and
        /// still reports success.
        /// </summary>
        public OrderResponse order(order objorder)
        {
            OrderResponse response = new OrderResponse();
            using (SqlConnection con = new SqlConnection(Constr))
            {
                con.Open();
                SqlTransaction trans = con.BeginTransaction();
                // The command must carry the transaction, because SqlClient refuses to run a
                // command on a connection with a pending local transaction unless the command is
                // enlisted in it.
                using (SqlCommand cmd = new SqlCommand("[rtsp_insertJcData]", con, trans))
                {
                    try
                    {
                        foreach (Item itm in objorder.items)
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            // The same command object is reused for every item, so the previous
                            // item's parameters are removed first; otherwise each name would be
                            // added again.
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@OrderID",
                                Value = objorder.order_id
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@grand_total",
                                Value = objorder.grand_total
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@customer_firstname",
                                Value = objorder.customer_firstname
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@customer_lastname",
                                Value = objorder.customer_lastname
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@item_id",
                                Value = itm.item_id
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@sku",
                                Value = itm.sku
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@qty_invoiced",
                                Value = itm.qty_invoiced
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@price",
                                Value = itm.price
                            });
                            
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@base_price",
                                Value = itm.base_price
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@row_total",
                                Value = itm.row_total
                            });
                            
                            // The scalar result is discarded; only whether the call throws
                            // matters.
                            cmd.ExecuteScalar();
                            
                        }
                        trans.Commit();
                        response.orderId = objorder.order_id;
                        response.Response_Code = "1";
                        response.Response_Message = "Success";
                        return response;
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including a null item list, rolls back every row written so
                        // far; this block also reads objorder.order_id, so objorder itself must
                        // not be null or the exception escapes.
                        trans.Rollback();
                        response.orderId = objorder.order_id;
                        response.Response_Code = "0";
                        response.Response_Message = "Failed  : " + ex.Message;
                        return response;
                        
                    }
                  
                }
            }
        }
        /// <summary>
        /// Runs the stock procedure for one style id and maps its first result set onto
        /// StockSearchModel; a null request sends an empty id.
        /// </summary>
        public List<StockSearchModel> GetStyleData(StockSearchModel objStyle)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    SqlTransaction trans = con.BeginTransaction();
                    using (SqlCommand cmd = new SqlCommand("[rtsp_GetStyleStockData]", con, trans))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@StyleID",
                            Value = objStyle == null ? "" : objStyle.DSG_STYLEID
                        });
                        
                        SqlDataAdapter adap = new SqlDataAdapter(cmd);
                        DataSet dst = new DataSet();
                        adap.Fill(dst);
                        // The procedure must return at least one result set or Tables[0] throws;
                        // zero rows yields an empty list.
                        DataTable dt1 = dst.Tables[0];
                        // Json.NET writes a DataTable as an array of objects keyed by column name,
                        // so deserializing fills the properties whose names match the columns,
                        // such as DSG_STYLEID; columns with no matching property are dropped.
                        String oIxtetrosResponse = JsonConvert.SerializeObject(dt1);
                        return JsonConvert.DeserializeObject<List<StockSearchModel>>(oIxtetrosResponse);


                    }
                }
            }
            catch
            {
                // Rethrows the original exception with its stack trace, so the try/catch behaves
                // as if it were absent.
                throw;
            }

        }
        /// <summary>
        /// Returns at most 10 distinct style ids that start with the given text, each in a column
        /// named label so it fills the matching property of styleData.
        /// </summary>
        public List<styleData> GetStyle(string objStyle)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    SqlTransaction trans = con.BeginTransaction();
                    // The prefix travels as a parameter and the '%' is appended in SQL, so "AB"
                    // matches "AB123"; a null input becomes "" and matches any id, still capped at
                    // 10.
                    string stylenumber = ("select  DISTINCT TOP 10  DSG_STYLEID  as label from vw_stockStyles where DSG_STYLEID like @Prefix + '%'");
                    using (SqlCommand cmd = new SqlCommand(stylenumber, con, trans))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@Prefix",
                            Value = objStyle == null ? "" : objStyle
                        });

                        SqlDataAdapter adap = new SqlDataAdapter(cmd);
                        DataSet dst = new DataSet();
                        adap.Fill(dst);
                        DataTable dt1 = dst.Tables[0];
                        String oIxtetrosResponse = JsonConvert.SerializeObject(dt1);
                        return JsonConvert.DeserializeObject<List<styleData>>(oIxtetrosResponse);


                    }
                }
            }
            catch
            {
                throw;
            }

        }
        public List<advanceData> GetAdvData(string userID)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    SqlTransaction trans = con.BeginTransaction();
                    using (SqlCommand cmd = new SqlCommand("[rpt_pendingAdvances]", con, trans))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@userMail",
                            Value = userID == null ? "" : userID
                        });

                        SqlDataAdapter adap = new SqlDataAdapter(cmd);
                        DataSet dst = new DataSet();
                        adap.Fill(dst);
                        DataTable dt1 = dst.Tables[0];
                        String oIxtetrosResponse = JsonConvert.SerializeObject(dt1);
                        return JsonConvert.DeserializeObject<List<advanceData>>(oIxtetrosResponse);


                    }
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Reserves one lot through a single procedure call, reporting LOT_DESC as orderId on
        /// success and an empty orderId on failure.
        /// </summary>
        public OrderResponse reserve(StockSearchModel objReserve)
        {
            OrderResponse response = new OrderResponse();
            using (SqlConnection con = new SqlConnection(Constr))
            {
                con.Open();
                SqlTransaction trans = con.BeginTransaction();
                using (SqlCommand cmd = new SqlCommand("[rtsp_reserveStock]", con, trans))
                {
                    try
                    {

                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@uniqueID",
                            Value = objReserve.LOT_DESC
                        });
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@remarks",
                            Value = objReserve.remarks
                        });
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@ToLocation",
                            Value = objReserve.ToLocation
                        });

                        cmd.ExecuteScalar();
                        response.orderId = objReserve.LOT_DESC;
                        response.Response_Code = "1";
                        response.Response_Message = "Success";
                        trans.Commit();
                        return response;
                    }
                    catch (Exception ex)
                    {
                        // Unlike order, this block does not read the request, so a null objReserve
                        // still produces a failure response.
                        trans.Rollback();
                        response.orderId = "";
                        response.Response_Code = "0";
                        response.Response_Message = "Failed  : " + ex.Message;
                        return response;

                    }

                }
            }
        }
        /// <summary>
        /// Same pattern as GetAdvData, against the user-locations procedure and mapped onto
        /// Location.
        /// </summary>
        public List<Location> GetLocation(string userID)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    SqlTransaction trans = con.BeginTransaction();
                    using (SqlCommand cmd = new SqlCommand("[rpt_GetUserLocations]", con, trans))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@userMail",
                            Value = userID == null ? "" : userID
                        });

                        SqlDataAdapter adap = new SqlDataAdapter(cmd);
                        DataSet dst = new DataSet();
                        adap.Fill(dst);
                        DataTable dt1 = dst.Tables[0];
                        String oIxtetrosResponse = JsonConvert.SerializeObject(dt1);
                        return JsonConvert.DeserializeObject<List<Location>>(oIxtetrosResponse);


                    }
                }
            }
            catch
            {
                throw;
            }

        }
        public Response addCustomer(RootObject objcust)
        {
            Response response= new Response();
            try
            {
                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    
                    using (SqlCommand cmd = new SqlCommand("[rtsp_CreateCust]", con))
                    {
                        
                        {
                            
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@ID",
                                Value = objcust.root.customer.mobile
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@FirstName",
                                Value = objcust.root.customer.firstname
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@EmailID",
                                Value = objcust.root.customer.email
                            });
                            cmd.Parameters.Add(new SqlParameter()
                            {
                                ParameterName = "@mobileNumber",
                                Value = objcust.root.customer.mobile
                            });
                            // Output parameter sized to 1000 characters; after ExecuteNonQuery its
                            // Value holds whatever the procedure set, and an unset output comes
                            // back as DBNull, whose ToString is "".
                            cmd.Parameters.Add(new SqlParameter("@result", System.Data.SqlDbType.VarChar, 1000)).Direction = System.Data.ParameterDirection.Output;
                            cmd.ExecuteNonQuery();

                            string resultID = cmd.Parameters["@result"].Value.ToString();
                            response.Response_Code = "1";
                            response.Response_Message = "Success :" + resultID;
                            return response;
                        }

                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception, including a NullReferenceException from a missing root or
                // customer in the request, becomes Response_Code "0" with the exception message.
                response.Response_Code = "0";
                response.Response_Message = "Failed  : " + ex.Message;
                return response;
            }

        }

        /// <summary>
        /// Looks up loyalty customers by mobile and wraps them in the nested response shape: code
        /// "0" with a list when rows exist, code "1" with no customers otherwise.
        /// </summary>
        public GetCustInfo getCustomer(string Mobile)
        {

            try
            {
                GetCustInfo objCustResponse = new GetCustInfo();
                CustResponse oResponse = new CustResponse();
                Status objstatus= new Status();
                Customers objMain = new Customers();
                JCCustomer objCust= new JCCustomer();
                List<JCCustomer> objList= new List<JCCustomer>();
                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    using (SqlCommand cmd = new SqlCommand("rpt_GetCustInfoLOY", con))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@mobile",
                            Value = Mobile == null ? "" : Mobile
                        });

                        SqlDataAdapter adap = new SqlDataAdapter(cmd);
                        DataSet dst = new DataSet();
                        adap.Fill(dst);
                        DataTable dt1 = dst.Tables[0];
                        
                        // Each row becomes one JCCustomer, so a mobile tied to several rows yields
                        // several customers; a missing column makes the indexer throw, and the
                        // outer catch rethrows it.
                        if (dt1.Rows.Count>0)
                        {
                            objstatus.code = "0";
                            objstatus.success = "true";
                            objstatus.message = "data found";
                           
                            foreach (DataRow dr in dt1.Rows)
                            {
                                objCust = new JCCustomer();
                                objCust.firstname = dr["SH_NAME"].ToString();
                                objCust.lastname= dr["SH_LASTNAME"].ToString();
                                objCust.mobile= dr["SH_PHONE"].ToString();
                                objCust.email = dr["SH_EMAIL"].ToString();
                                objCust.gender= dr["SH_SEX"].ToString();
                                objCust.lifetime_points = dr["LifePoints"].ToString();
                                // Both point fields come from the Points column and the ratio is
                                // fixed at "1", so the point value always equals the point count.
                                objCust.loyalty_points = dr["Points"].ToString();
                                objCust.loyalty_point_value = dr["Points"].ToString();
                                objCust.loyalty_point_value_conversion_ratio = "1";
                                objCust.currency_code = dr["Currency"].ToString();
                                objCust.current_slab = dr["Slab"].ToString();
                                objCust.lifetime_purchases = dr["LifePur"].ToString();
                                objList.Add(objCust);
                            }
                            
                            objMain.customer = objList;
                            oResponse.customers= objMain;
                            oResponse.status= objstatus;
                            objCustResponse.response = oResponse;
                        }
                        else
                        {
                            // Only status is set here; customers stays unassigned.
                            objstatus.code = "1";
                            objstatus.success = "false";
                            objstatus.message = "No data Found";
                            oResponse.status = objstatus;
                            objCustResponse.response = oResponse;
                        }

                        return objCustResponse;
                    }
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Generates a code, stores it with the mobile number and points through the procedure, and
        /// reports success once the call completes; any exception becomes success "false", code "1"
        /// and the exception message.
        /// </summary>
        public getOTP sentOTP(string mobileNO, string points)
        {
            getOTP objResponse = new getOTP();
            GetOTPResponse oOTPResponse = new GetOTPResponse();
            Status objstatus = new Status();
            try
            {
                
                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    using (SqlCommand cmd = new SqlCommand("[RTSP_INSERT_OTP_DETAILS]", con))
                    {
                        // Generated before the parameters are built so the same value reaches the
                        // database; GenerateOTP never returns null, so the null check below passes
                        // it through.
                        string otpNumber = this.GenerateOTP();

                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@mobile",
                            Value = mobileNO == null ? "" : mobileNO
                        });
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@OTP",
                            Value = otpNumber == null ? "" : otpNumber
                        });
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@points",
                            Value = points == null ? "" : points
                        });
                        cmd.ExecuteNonQuery();
                        
                            objstatus.success = "true";
                            objstatus.message = "OTP sent to customer";
                            objstatus.code = "0";
                            oOTPResponse.status = objstatus;
                            objResponse.response = oOTPResponse;
                            return objResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                    objstatus.success = "false";
                    objstatus.message = ex.Message;
                    objstatus.code = "1";
                    oOTPResponse.status = objstatus;
                    objResponse.response = oOTPResponse;
                    return objResponse;
            }
        }

        /// <summary>
        /// Only the first entry of the redeem array is used; an empty array throws
        /// IndexOutOfRangeException inside the try and comes back as a failure status.
        /// </summary>
        public RedeemResponse redeem(redeemRequest objRequest)
        {
            RedeemResponse objResponse = new RedeemResponse();
            Status objstatus = new Status();
            RedeResponse oRedeemResponse = new RedeResponse();
            Responses Reobjcurrency= new Responses();
            Points Repoints = new Points();
            try
            {

                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    using (SqlCommand cmd = new SqlCommand("[RTSP_INSERT_REDEEM_DETAILS]", con))
                    {
                        

                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@mobile",
                            Value = objRequest.root.redeem[0].customer.mobile == null ? "" : objRequest.root.redeem[0].customer.mobile
                        });
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@points",
                            Value = objRequest.root.redeem[0].points_redeemed == null ? "" : objRequest.root.redeem[0].points_redeemed
                        });
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@OTP",
                            Value = objRequest.root.redeem[0].validation_code == null ? "" : objRequest.root.redeem[0].validation_code
                        });
                        cmd.Parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@transaction_number",
                            Value = objRequest.root.redeem[0].transaction_number == null ? "" : objRequest.root.redeem[0].transaction_number
                        });
                        cmd.ExecuteNonQuery();
                        // The reported values echo the requested points_redeemed rather than
                        // anything read back; the procedure's outcome is judged only by whether
                        // ExecuteNonQuery throws.
                        Repoints.redeemed_value = objRequest.root.redeem[0].points_redeemed;
                        Repoints.points_redeemed = objRequest.root.redeem[0].points_redeemed;
                        objstatus.code = "0";
                        objstatus.message = "Redeemed successfully";
                        objstatus.success = "true";
                        Reobjcurrency.points = Repoints;
                        oRedeemResponse.responses = Reobjcurrency;
                        oRedeemResponse.status = objstatus;
                        objResponse.response = oRedeemResponse;
                        return objResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                objstatus.code = "1";
                objstatus.message = ex.Message;
                objstatus.success = "false";
                // The failure response still carries the points object, left with its default
                // values.
                Reobjcurrency.points = Repoints;
                oRedeemResponse.responses = Reobjcurrency;
                oRedeemResponse.status = objstatus;
                objResponse.response = oRedeemResponse;
                return objResponse;
            }
        }


        /// <summary>
        /// Builds a 5-character code from a pool of 72 characters (digits, letters, letters,
        /// digits), so each of the 36 distinct symbols carries equal weight; the inner loop redraws
        /// any symbol already used, so all five characters differ.
        /// </summary>
        protected string GenerateOTP()
        {
            string strValidChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string strValidChars1 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string strValidChars2 = "1234567890";

            string chars = strValidChars2;
            chars += strValidChars;
            chars += strValidChars1;
            chars += strValidChars2;


            int length = 5;

            string randomString = string.Empty;

            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < length; i++)
                {
                    string tstr;
                    int charLocation;
                    do
                    {
                        // Always ends, because 36 distinct symbols exceed the 5 needed; at the
                        // last position 4 symbols (8 of 72 slots) are taken, so about one draw in
                        // nine repeats.
                        charLocation = NextRandomIndex(rng, chars.Length);
                        tstr = chars[charLocation].ToString();
                    } while (randomString.IndexOf(tstr) != -1);
                    randomString += tstr;
                }
            }

            return randomString;
        }

        /// <summary>
        /// Returns a uniform index in 0..max-1 by rejection sampling: values at or above the
        /// largest multiple of max that fits in a uint are redrawn, so every remainder is equally
        /// likely. For max 72, uint.MaxValue % 72 is 39, so limit is 4,294,967,256 and only the top
        /// 40 values are rejected. max must be positive; 0 divides by zero.
        /// </summary>
        private static int NextRandomIndex(RandomNumberGenerator rng, int max)
        {
            byte[] buffer = new byte[4];
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)max);
            uint value;
            do
            {
                rng.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % (uint)max);
        }

        /// <summary>
        /// Sends a message by HTTP GET whose query string carries the credentials, sender id,
        /// encoded mobile numbers and trimmed text, and returns the response body, or the
        /// exception's full text on failure, so callers get a string either way.
        /// </summary>
        public string LoySendSMS(string MobNos, string Message)
        {
            StreamReader reader;
            try
            {
                string CountryCd = "+971";
                string SMSUser = "";
                string SMSPassword = "";

                // Only an exact empty string is rejected here; whitespace-only text passes and is
                // trimmed to empty later.
                if (Message == "")
                {
                    return "Message Empty";
                }
                if (SMSUser == "" || SMSPassword == "")
                {
                    return "Invalid user or Pswd";
                }
                string url = "http://www.mshastra.com/sendurlcomma.asp?user=" + SMSUser;
                url = url + "&pwd=" + SMSPassword;

                url = url + "&senderid=ShopSender";//This ID is Pre defined
                // UrlEncode keeps commas or plus signs in the number list from being read as query
                // syntax.
                url = url + "&mobileno=" + HttpUtility.UrlEncode(MobNos);
                url = url + "&msgtext=" + HttpUtility.UrlEncode(Message.Trim()) + "&priority=High&CountryCode=" + CountryCd;
                using (WebClient client = new WebClient())
                using (Stream data = client.OpenRead(url))
                using (reader = new StreamReader(data))
                {
                    string s = reader.ReadToEnd();
                    data.Close();
                    reader.Close();
                    // Display the response.
                    return s;
                }
            }

            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace, not just the
                // message.
                return ex.ToString();
            }          

            finally
            {

            }
        }
    }
}
