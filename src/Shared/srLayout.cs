/*
 * Implements the IsrLayout operations over the SQL Server database named by the "Shared"
 * connection string: a login check, leave-application reads and inserts, and several sales report
 * queries. Every data method opens its own connection, starts a transaction, binds it to a
 * stored-procedure command and adds parameters from the request object. Report methods fill a
 * DataSet, take its first table and round-trip it through Json.NET into typed lists, while leave
 * methods exchange a single JSON text with the procedure. Exceptions are rethrown unchanged and no
 * state is shared between calls beyond the connection string.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Newtonsoft.Json;
using NorleLin.HR;

namespace NorleLin.Shared
{
    public class srLayout : IsrLayout
    {
        /// <summary>
        /// Read once per instance when the service object is created; if the "Shared" entry is
        /// missing, ConnectionStrings returns null and construction throws before any method runs.
        /// </summary>
        private String Constr = System.Configuration.ConfigurationManager.ConnectionStrings["Shared"].ConnectionString;
        public void DoWork()
        {
            // Calls ADWrapper.IsUserValid with a fixed account and the DirectoryCheckPassword app
            // setting and discards the returned result, so the caller sees nothing beyond any
            // exception it raises.
            ADWrapper.IsUserValid("erpuser@company.example", System.Configuration.ConfigurationManager.AppSettings["DirectoryCheckPassword"]);
        }

        /// <summary>
        /// Builds the login response optimistically: status starts true and Email echoes the input,
        /// then the database lookup and the directory check adjust it. The lookup runs first and is
        /// not skipped for bad credentials, so a SQL failure surfaces as an exception even for a
        /// wrong password.
        /// </summary>
        public ValidResp isUserValid(user objUser)
        {
            ValidResp objResponse = new ValidResp();
            objResponse.status = true;
            objResponse.Email = objUser.Email;
            using (SqlConnection oConn = new SqlConnection(Constr))
            {
                oConn.Open();
                // The command must be given this transaction, because SqlClient rejects commands
                // on a connection with a pending local transaction unless they are enlisted in it.
                SqlTransaction trans = oConn.BeginTransaction();
                using (SqlCommand cmdData = new SqlCommand("[rtsp_GetUserInfo]", oConn, trans))
                {
                    cmdData.CommandType = CommandType.StoredProcedure;
                    cmdData.Parameters.Clear();
                    cmdData.Parameters.Add(new SqlParameter { ParameterName = "@emailID", Value = objUser.Email });
                    // ExecuteScalar returns only the first column of the first row; with no row it
                    // gives null and with a NULL value DBNull, and Convert.ToString turns both
                    // into an empty userCat.
                    var userCat = cmdData.ExecuteScalar();
                    objResponse.userCat = Convert.ToString(userCat);
                }
            }


            // A failed directory check clears Email and sets status false but keeps the userCat
            // already read, so callers must test status before using the category.
            if (!ADWrapper.IsUserValid(objUser.Email, objUser.Password))
            {
                objResponse.status = false;
                objResponse.Email = "";
            }
            return objResponse;
        }

        /// <summary>
        /// Asks the leave procedure for mode 1, which returns the whole list as one JSON text in a
        /// single cell; Json.NET maps that text onto LeaveApp by member name.
        /// </summary>
        public List<LeaveApp> GetLeaveData()
        {
            try
            {
                using (SqlConnection oConn = new SqlConnection(Constr))
                {
                    oConn.Open();
                    SqlTransaction trans = oConn.BeginTransaction();
                    using (SqlCommand cmdData = new SqlCommand("[rtsp_LeaveApplication]", oConn, trans))
                    {
                        cmdData.CommandType = CommandType.StoredProcedure;
                        cmdData.Parameters.Clear();
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@flag", Value = 1 });
                        var item = cmdData.ExecuteScalar();
                        // The text is deserialized while the connection is still open; JSON that
                        // does not fit List<LeaveApp> raises a Json.NET exception, which the catch
                        // rethrows.
                        return JsonConvert.DeserializeObject<List<LeaveApp>>(Convert.ToString(item));
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Sends the whole LeaveApp as JSON in mode 2 and commits; the procedure parses that text,
        /// so LeaveApp's serialized member names are the contract with it.
        /// </summary>
        public LeaveApp InsertLeave(LeaveApp ObjLeave)
        {
            try
            {
                using (SqlConnection oConn = new SqlConnection(Constr))
                {
                    oConn.Open();
                    SqlTransaction trans = oConn.BeginTransaction();
                    using (SqlCommand cmdData = new SqlCommand("[rtsp_LeaveApplication]", oConn, trans))
                    {
                        cmdData.CommandType = CommandType.StoredProcedure;
                        cmdData.Parameters.Clear();
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@flag", Value = 2 });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@Json", Value = JsonConvert.SerializeObject(ObjLeave) });
                        cmdData.ExecuteNonQuery();
                        // Without this commit the insert does not persist: leaving the using block
                        // rolls the transaction back when the connection is disposed, which is
                        // also what happens when an earlier step throws.
                        trans.Commit();
                        // The input object is returned unchanged; nothing the procedure writes,
                        // such as generated keys, is read back.
                        return ObjLeave;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        public List<salesdata> GetSalesDataStore(SmansalesdataRequest objReq)
        {
            try
            {
                using (SqlConnection oConn = new SqlConnection(Constr))
                {
                    oConn.Open();
                    SqlTransaction trans = oConn.BeginTransaction();
                    using (SqlCommand cmdData = new SqlCommand("[rtp_DrillDownReportStore]", oConn, trans))
                    {
                        cmdData.CommandType = CommandType.StoredProcedure;
                        cmdData.Parameters.Clear();
                        // A null request field leaves the parameter's Value null, and SqlClient
                        // then does not send that parameter, so the procedure's default applies or
                        // the call fails if it has none.
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@userMail", Value = objReq.userID });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@DateFrom", Value = objReq.dateFrom });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@ToDate", Value = objReq.dateTO });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@cat", Value = objReq.LocCd });

                        // Fill runs on the already open connection with the command's transaction
                        // and leaves the connection open for the using block to close.
                        SqlDataAdapter da = new SqlDataAdapter(cmdData);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        // Only the first result set is used; if the procedure returns none,
                        // Tables[0] throws.
                        DataTable dt = ds.Tables[0];

                        // Json.NET writes the DataTable as an array with one object per row keyed
                        // by column name, so a row with columns X=1 and Y="a" becomes
                        // {"X":1,"Y":"a"}. Reading it back matches columns to properties by name
                        // without regard to case; a column with no matching property is dropped
                        // and an unmatched property keeps its default.
                        var item = JsonConvert.SerializeObject(dt);
                        return JsonConvert.DeserializeObject<List<salesdata>>(item);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        public List<salesdata> GetSalesData(salesdataRequest objReq)
        {
            try
            {
                using (SqlConnection oConn = new SqlConnection(Constr))
                {
                    oConn.Open();
                    SqlTransaction trans = oConn.BeginTransaction();
                    using (SqlCommand cmdData = new SqlCommand("[PrSalesReportDASH]", oConn, trans))
                    {
                        cmdData.CommandType = CommandType.StoredProcedure;
                        cmdData.Parameters.Clear();
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@userMail", Value = objReq.userID });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@DateFrom", Value = objReq.dateFrom });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@ToDate", Value = objReq.dateTO });

                        SqlDataAdapter da = new SqlDataAdapter(cmdData);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        DataTable dt = ds.Tables[0];

                        var item = JsonConvert.SerializeObject(dt);
                        return JsonConvert.DeserializeObject<List<salesdata>>(item);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same four parameters as the store report but against the drill-down procedure, with rows
        /// mapped to salesdataSman.
        /// </summary>
        public List<salesdataSman> GetSalesDataSman(SmansalesdataRequest objReq)
        {
            try
            {
                using (SqlConnection oConn = new SqlConnection(Constr))
                {
                    oConn.Open();
                    SqlTransaction trans = oConn.BeginTransaction();
                    using (SqlCommand cmdData = new SqlCommand("[rtp_DrillDownReport]", oConn, trans))
                    {
                        cmdData.CommandType = CommandType.StoredProcedure;
                        cmdData.Parameters.Clear();
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@userMail", Value = objReq.userID });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@DateFrom", Value = objReq.dateFrom });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@ToDate", Value = objReq.dateTO });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@cat", Value = objReq.LocCd });

                        SqlDataAdapter da = new SqlDataAdapter(cmdData);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        DataTable dt = ds.Tables[0];

                        var item = JsonConvert.SerializeObject(dt);
                        return JsonConvert.DeserializeObject<List<salesdataSman>>(item);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Identical to GetSalesDataSman except for the procedure called; both return the same row
        /// type, so the two procedures must produce compatible column names.
        /// </summary>
        public List<salesdataSman> GetSalesASM(SmansalesdataRequest objReq)
        {
            try
            {
                using (SqlConnection oConn = new SqlConnection(Constr))
                {
                    oConn.Open();
                    SqlTransaction trans = oConn.BeginTransaction();
                    using (SqlCommand cmdData = new SqlCommand("[rtp_DrillDownReportASM]", oConn, trans))
                    {
                        cmdData.CommandType = CommandType.StoredProcedure;
                        cmdData.Parameters.Clear();
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@userMail", Value = objReq.userID });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@DateFrom", Value = objReq.dateFrom });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@ToDate", Value = objReq.dateTO });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@cat", Value = objReq.LocCd });

                        SqlDataAdapter da = new SqlDataAdapter(cmdData);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        DataTable dt = ds.Tables[0];

                        var item = JsonConvert.SerializeObject(dt);
                        return JsonConvert.DeserializeObject<List<salesdataSman>>(item);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Monthly report: sends only the user mail and the date range, and the rows become
        /// monthlySalesData objects.
        /// </summary>
        public List<monthlySalesData> monthlySalesData(monthlySalesDataRequest objReq)
        {
            try
            {
                using (SqlConnection oConn = new SqlConnection(Constr))
                {
                    oConn.Open();
                    SqlTransaction trans = oConn.BeginTransaction();
                    using (SqlCommand cmdData = new SqlCommand("[PrSalesReportMontly]", oConn, trans))
                    {
                        cmdData.CommandType = CommandType.StoredProcedure;
                        cmdData.Parameters.Clear();
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@userMail", Value = objReq.userID });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@DateFrom", Value = objReq.dateFrom });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@ToDate", Value = objReq.dateTO });

                        SqlDataAdapter da = new SqlDataAdapter(cmdData);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        DataTable dt = ds.Tables[0];

                        var item = JsonConvert.SerializeObject(dt);
                        return JsonConvert.DeserializeObject<List<monthlySalesData>>(item);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns the rows of the no-sale location procedure for the user and date range, mapped
        /// to NoSalesLocation.
        /// </summary>
        public List<NoSalesLocation> getNosalesData(salesdataRequest objReq)
        {
            try
                {
                    using (SqlConnection oConn = new SqlConnection(Constr))
                    {
                        oConn.Open();
                        SqlTransaction trans = oConn.BeginTransaction();
                        using (SqlCommand cmdData = new SqlCommand("[rtp_NOsaleLocation]", oConn, trans))
                        {
                            cmdData.CommandType = CommandType.StoredProcedure;
                            cmdData.Parameters.Clear();
                            cmdData.Parameters.Add(new SqlParameter { ParameterName = "@userMail", Value = objReq.userID });
                            cmdData.Parameters.Add(new SqlParameter { ParameterName = "@DateFrom", Value = objReq.dateFrom });
                            cmdData.Parameters.Add(new SqlParameter { ParameterName = "@ToDate", Value = objReq.dateTO });
                            SqlDataAdapter da = new SqlDataAdapter(cmdData);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        DataTable dt = ds.Tables[0];

                        var item = JsonConvert.SerializeObject(dt);
                        return JsonConvert.DeserializeObject<List<NoSalesLocation>>(item);
                }
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                }
        }

        /// <summary>
        /// Counterpart of getNosalesData that takes the same three parameters, calls a different
        /// procedure and maps the rows to NoSalesSman.
        /// </summary>
        public List<NoSalesSman> getNosalesDataSman(salesdataRequest objReq)
        {
            try
            {
                using (SqlConnection oConn = new SqlConnection(Constr))
                {
                    oConn.Open();
                    SqlTransaction trans = oConn.BeginTransaction();
                    using (SqlCommand cmdData = new SqlCommand("[rtp_NOsaleSMAN]", oConn, trans))
                    {
                        cmdData.CommandType = CommandType.StoredProcedure;
                        cmdData.Parameters.Clear();
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@userMail", Value = objReq.userID });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@DateFrom", Value = objReq.dateFrom });
                        cmdData.Parameters.Add(new SqlParameter { ParameterName = "@ToDate", Value = objReq.dateTO });
                        SqlDataAdapter da = new SqlDataAdapter(cmdData);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        DataTable dt = ds.Tables[0];

                        var item = JsonConvert.SerializeObject(dt);
                        return JsonConvert.DeserializeObject<List<NoSalesSman>>(item);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }        
    }
}
