/*
 * Implements Iritsapi by reading location data from SQL Server stored procedures. Each call opens
 * its own connection from the IXRELIN connection string and begins a transaction that its command
 * is bound to. It runs the procedure through a SqlDataAdapter into a DataSet and maps the first
 * result table onto the contract objects. Each call reports success in the response unless an
 * exception occurs. In that case the catch overwrites the status, so callers always get a response
 * object instead of a fault.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;

namespace NorleLin.IXRELIN
{
    public class ritsapi : Iritsapi
    {
        public void DoWork()
        {

        }
        /// <summary>
        /// Read when an instance is constructed; if the IXRELIN entry is absent, the indexer
        /// returns null and construction throws before any method runs.
        /// </summary>
        string Constr = System.Configuration.ConfigurationManager.ConnectionStrings["IXRELIN"].ConnectionString;


        public LocationResponse GetLocations()
        {
            LocationResponse mList = new LocationResponse();
            try
            {
                // Success is written before the query runs; the catch block overwrites both
                // fields, so "0" survives only if every later step completes.
                mList.Response_Code = "0";
                mList.Response_Message = "Success";
                using (SqlConnection sqlCon = new SqlConnection(Constr))
                {
                    sqlCon.Open();
                    // The command must carry oTrans because a connection with an open local
                    // transaction rejects commands that are not enlisted in it.
                    SqlTransaction oTrans = sqlCon.BeginTransaction();
                    using (SqlCommand cmd = new SqlCommand("[GetLocations]", sqlCon, oTrans))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;

                        SqlDataAdapter sda = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        // Fill runs the procedure; only Tables[0] is read, and a procedure that
                        // returns no result set makes that index throw, which ends in the catch
                        // with "-1".
                        sda.Fill(ds);
                        DataTable dtblHeader = ds.Tables[0];


                        List<Location> objOutputList = new List<Location>();
                        foreach (DataRow dr in dtblHeader.Rows)
                        {
                            Location mObj = new Location();
                            mObj.LocCode = dr["LOC_CD"].ToString();
                            mObj.LocationName = dr["LOC_DESC"].ToString();
                            mObj.Latitude = dr["LOC_LATTI"].ToString();
                            mObj.Longitude = dr["LOC_LONGI"].ToString();
                            objOutputList.Add(mObj);
                                // Assigned on every pass, always to the same list, so Locations
                                // remains null when the table has zero rows.
                                mList.Locations = objOutputList;
                        }

                    }
                }
                return mList;
            }
            catch (Exception ex)
            {
                mList.Response_Code = "-1";
                // Any failure lands here, including a missing column name in a row indexer; the
                // response text is the fixed prefix followed by ex.Message.
                mList.Response_Message = "Error in retreving mess:" + ex.Message;
                return mList;
            }
        }

        public LocationDetails GetMessage(Location objLoc)
        {
            LocationDetails mList = new LocationDetails();
            try
            {
                mList.Response_Code = "0";
                mList.Response_Message = "Success";

                using (SqlConnection sqlCon = new SqlConnection(Constr))
                {
                    sqlCon.Open();
                    SqlTransaction oTrans = sqlCon.BeginTransaction();
                    using (SqlCommand cmd = new SqlCommand("[GetMessage]", sqlCon, oTrans))
                    {
                        cmd.Parameters.Clear();
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The procedure receives objLoc.LocCode as @locCd; a null objLoc throws
                        // here and is reported through the catch as "-1".
                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@locCd",
                            Value = objLoc.LocCode
                        });
                        SqlDataAdapter sda = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        sda.Fill(ds);
                        DataTable dtblHeader = ds.Tables[0];

                        
                        // Each row overwrites both fields, so with several rows the last one wins;
                        // with zero rows they stay null while the status still says success.
                        foreach (DataRow dr in dtblHeader.Rows)
                        {
                            mList.LocCode = dr["LOC_CD"].ToString();
                            mList.LocationMessage = dr["LOC_DETAILS"].ToString();
                        }

                    }
                }
                return mList;
            }
            catch (Exception ex)
            {
                mList.Response_Code = "-1";
                mList.Response_Message = "Error in retreving mess:" + ex.Message;
                return mList;
            }
        }
    }
}
