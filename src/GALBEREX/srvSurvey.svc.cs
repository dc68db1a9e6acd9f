/*
 * Implements the survey service by calling stored procedures with ADO.NET. Each operation opens
 * its own connection from the configured connection string and fills a response object whose
 * Response_Code is "0" on success. When an exception is caught, the code is set to "-1" and the
 * exception message is appended to Response_Message, so errors reach callers as data rather than
 * as faults. Reads map columns of the first result set onto the data contracts. SaveSurvey chains
 * several procedures in one transaction: it generates a document number, saves the header, then
 * saves one detail row per answered question.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace NorleLin.GALBEREX
{
    public class srvSurvey : IsrvSurvey
    {
        /// <summary>
        /// Read when each service instance is constructed. If the "GALBEREX" entry is absent from
        /// configuration, the indexer yields null and construction throws.
        /// </summary>
        string Constr = System.Configuration.ConfigurationManager.ConnectionStrings["GALBEREX"].ConnectionString;


        /// <summary>
        /// Has an empty body and returns immediately.
        /// </summary>
        public void DoWork()
        {
        }

        /// <summary>
        /// Runs rtsp_GetAllSurveys and turns each returned row into a Surveys entry. The try
        /// surrounds everything, including opening the connection, so any failure comes back as
        /// code "-1".
        /// </summary>
        public SurveyResponce GetAllActiveSurveys()
        {
            SurveyResponce Response = new SurveyResponce();
            try
            {
                // Success is set first and is overwritten only by the catch.
                Response.Response_Code = "0";
                Response.Response_Message = "Success";

                using (SqlConnection Con = new SqlConnection(Constr))
                {
                    Con.Open();
                    // Once a transaction is pending on a connection, SqlCommand requires that
                    // transaction to be assigned to any command run on it, which is why it is
                    // passed to the constructor.
                    SqlTransaction Tran = Con.BeginTransaction();

                    using (SqlCommand cmd = new SqlCommand("[rtsp_GetAllSurveys]", Con, Tran))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;

                        // The adapter uses the already-open connection and leaves it open after
                        // Fill.
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        // Only the first result set is read, and it must contain the columns
                        // Survey_ID, Title, SurveyAR, Starts_At and Expire_At.
                        DataTable dataTable = ds.Tables[0];
                        List<Surveys> _List = new List<Surveys>();

                        foreach (DataRow clsRow in dataTable.Rows)
                        {
                            Surveys _Survey = new Surveys();

                            _Survey.Survey_ID = clsRow["Survey_ID"].ToString();
                            _Survey.Survey_Name = clsRow["Title"].ToString();
                            _Survey.Survey_NameAR = clsRow["SurveyAR"].ToString();
                            _Survey.Date_From = clsRow["Starts_At"].ToString();
                            _Survey.Date_To = clsRow["Expire_At"].ToString();
                            _List.Add(_Survey);

                            // Assigned inside the loop, so Surveys is set only when at least one
                            // row exists. With zero rows it keeps its initial value.
                            Response.Surveys = _List;
                        }
                    }
                    Con.Close();
                }

                return Response;
            }
            catch (Exception e)
            {
                Response.Response_Code = "-1";
                Response.Response_Message = "Error in retreving mess:" + e.Message;
                return Response;
            }
        }

        /// <summary>
        /// Runs rtsp_GetSurveyDetail for one survey ID and returns the header names plus one
        /// SrDetails per row. Survey must not be null, and the connection must open, because both
        /// happen before the try and would throw to the caller.
        /// </summary>
        public SurveyDetailResponce GetSurveyDetail(Surveys Survey)
        {
            SurveyDetailResponce Response = new SurveyDetailResponce();

            Response.Response_Code = "0";
            Response.Response_Message = "Success";
            Response.Survey_ID = Survey.Survey_ID;
            using (SqlConnection Con = new SqlConnection(Constr))
            {
                Con.Open();
                SqlTransaction Tran = Con.BeginTransaction();

                try
                {


                    using (SqlCommand cmd = new SqlCommand("[rtsp_GetSurveyDetail]", Con, Tran))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;

                        // No type is given, so the parameter type is inferred from the string
                        // value.
                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@SurveyId",
                            Value = Survey.Survey_ID
                        });

                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        DataTable dataTable = ds.Tables[0];
                        List<SrDetails> _List = new List<SrDetails>();

                        // Every row repeats the survey names, so each iteration overwrites them
                        // and the last row's values remain. With zero rows the names stay unset.
                        foreach (DataRow clsRow in dataTable.Rows)
                        {
                            Response.Survey_Name = clsRow["SRVM_DESC"].ToString();
                            Response.Survey_NameAR = clsRow["SRVM_DESC_AR"].ToString();

                            SrDetails _Details = new SrDetails();
                            _Details.QuestionNo = clsRow["SRVMD_LNO"].ToString();
                            _Details.Question = clsRow["SRVMD_QN"].ToString();
                            _Details.QuestionAR = clsRow["SRVMD_QN_AR"].ToString();
                            _Details.QuestionType = clsRow["SRVMD_TYPE"].ToString();
                            _Details.Answer1 = clsRow["SRVMD_ANS1"].ToString();
                            _Details.Answer1AR = clsRow["SRVMD_ANS1_AR"].ToString();
                            _Details.Answer2 = clsRow["SRVMD_ANS2"].ToString();
                            _Details.Answer2AR = clsRow["SRVMD_ANS2_AR"].ToString();
                            _Details.Answer3 = clsRow["SRVMD_ANS3"].ToString();
                            _Details.Answer3AR = clsRow["SRVMD_ANS3_AR"].ToString();
                            _Details.Answer4 = clsRow["SRVMD_ANS4"].ToString();
                            _Details.Answer4AR = clsRow["SRVMD_ANS4_AR"].ToString();
                            _Details.Answer5 = clsRow["SRVMD_ANS5"].ToString();
                            _Details.Answer5AR = clsRow["SRVMD_ANS5_AR"].ToString();

                            _List.Add(_Details);

                        }

                        // Assigned after the loop, so zero rows yield an empty list rather than an
                        // unset value.
                        Response.SrDetails = _List;

                    }
                }
                catch (Exception e)
                {
                    Response.Response_Code = "-1";
                    Response.Response_Message = "Error in retreving mess:" + e.Message;
                    // Rollback runs only on the error path.
                    Tran.Rollback();
                    Con.Close();
                }

              
                // Also runs after the catch has already closed the connection; calling Close again
                // on a SqlConnection does not raise an error.
                Con.Close();
            }

            return Response;
        }

        /// <summary>
        /// Looks up a customer by mobile number through rtsp_GetCustomer without a transaction. The
        /// result is always a Customer object, filled from the database or blank.
        /// </summary>
        public CutomerResponce GetCustomer(Customer Cust)
        {
            CutomerResponce Responce = new CutomerResponce();

            Responce.Response_Code = "0";
            Responce.Response_Message = "Success";
            using (SqlConnection Con = new SqlConnection(Constr))
            {
                Con.Open();
                try
                {
                   

                    using (SqlCommand cmd = new SqlCommand("[rtsp_GetCustomer]", Con))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@MobileNo",
                            Value = Cust.MobileNo
                        });

                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        DataTable dataTable = ds.Tables[0];

                        Customer _Cust = new Customer();

                        // Each row overwrites the same object, so if several rows match, the last
                        // row's values are returned.
                        foreach (DataRow clsRow in dataTable.Rows)
                        {
                            _Cust.MobileNo = clsRow["Mobile_No"].ToString();
                            _Cust.Name = clsRow["Cust_Name"].ToString();
                            _Cust.PhoneNo = clsRow["Db_phone"].ToString();
                            _Cust.Email = clsRow["Cust_Email"].ToString();
                            _Cust.Remarks = clsRow["Db_Remarks"].ToString();
                            _Cust.DOB = clsRow["Cust_DOB"].ToString();
                            _Cust.Sex = clsRow["Cust_Gender"].ToString();
                            _Cust.Country = clsRow["Cust_Country"].ToString();
                            _Cust.City = clsRow["Cust_City"].ToString();
                            _Cust.Area = clsRow["Cust_Area"].ToString();
                            _Cust.Type = clsRow["Cust_Type"].ToString();
                            _Cust.Nationality= clsRow["Cust_Nation"].ToString();
                            
                        }

                        // A missing customer is reported as success. For example, an unknown
                        // MobileNo returns code "0", that same number, and empty strings for every
                        // other field, rather than an error.
                        if (!(dataTable.Rows.Count > 0))
                        {
                            Responce.Response_Code = "0";
                            Responce.Response_Message = "Success";
                            _Cust.MobileNo = Cust.MobileNo;
                            _Cust.Name = "";
                            _Cust.PhoneNo = "";
                            _Cust.Email = "";
                            _Cust.Remarks = "";
                            _Cust.DOB = "";
                            _Cust.Sex = "";
                            _Cust.Country = "";
                            _Cust.City = "";
                            _Cust.Area = "";
                            _Cust.Type = "";
                            _Cust.Nationality = "";
                        }
                        Responce.Customer = _Cust;
                    }
                }
                catch (Exception e)
                {
                    Responce.Response_Code = "-1";
                    Responce.Response_Message = "Error in retreving mess:" + e.Message;
                    // The connection is closed here and again after the catch.
                    Con.Close();
                }
                
                Con.Close();
            }
            return Responce;
        }

        /// <summary>
        /// Saves the nested Customer fields through rtsp_SaveCustomerInfo inside a transaction,
        /// committing on success and rolling back on any exception. A null request or null inner
        /// Customer throws inside the try and is therefore reported as "-1". Opening the connection
        /// happens outside the try.
        /// </summary>
        public CutomerResponce UpdateCustomer(CutomerRequest Customer)
        {
            CutomerResponce Responce = new CutomerResponce();

            using (SqlConnection Con = new SqlConnection(Constr))
            {
                Con.Open();
                SqlTransaction Tran = Con.BeginTransaction();

                using (SqlCommand cmd = new SqlCommand("[rtsp_SaveCustomerInfo]", Con, Tran))
                {
                    try
                    {
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Mobile_No",
                            Value = Customer.Customer.MobileNo
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Cust_Name",
                            Value = Customer.Customer.Name
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Cust_Country",
                            Value = Customer.Customer.Country
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Cust_City",
                            Value = Customer.Customer.City
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Cust_Area",
                            Value = Customer.Customer.Area
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Cust_Nation",
                            Value = Customer.Customer.Nationality
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Cust_DOB",
                            Value = Customer.Customer.DOB
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Cust_Gender",
                            Value = Customer.Customer.Sex
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@phone_No",
                            Value = Customer.Customer.PhoneNo
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Remarks",
                            Value = Customer.Customer.Remarks
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Cust_Email",
                            Value = Customer.Customer.Email
                        });

                        cmd.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Cust_Type",
                            Value = Customer.Customer.Type
                        });

                        // The scalar returned by the procedure is not read; success means only
                        // that no exception was thrown.
                        cmd.ExecuteScalar();

                        Responce.Response_Code = "0";
                        Responce.Response_Message = "Success";
                        // Echoes the request's customer rather than re-reading the stored row.
                        Responce.Customer = Customer.Customer;
                        // The response fields are set before Commit. If Commit throws, the catch
                        // replaces them with the error code.
                        Tran.Commit();
                        Con.Close();
                    }
                    catch (Exception e)
                    {
                        Responce.Response_Code = "-1";
                        // Unlike the other operations, the message has no separator between the
                        // prefix and the exception text.
                        Responce.Response_Message = "Error In Saving" + e.Message;
                        Tran.Rollback();
                        Con.Close();
                    }
                }

            }
            return Responce;
        }

        /// <summary>
        /// Records one survey submission in a single transaction with three steps: reserve a
        /// document number, write the header keyed by document type "SRE" and that number, then
        /// write one detail row per answered question. Any failure rolls all of it back and returns
        /// "-1" with the survey ID. The generated DocNo is not returned to the caller.
        /// </summary>
        public SaveSurveyResponce SaveSurvey(SurveyRequest data)
        {
            SaveSurveyResponce Response = new SaveSurveyResponce();
            string DocNo = "";
            // Taken from the server's local clock, so submissions are numbered by the year of the
            // server's local time.
            string year = DateTime.Now.Year.ToString();
            using (SqlConnection Con = new SqlConnection(Constr))
            {
                Con.Open();
                SqlTransaction Tran = Con.BeginTransaction();
                try
                {
                 

                    // With @Update set to "Y", the procedure is asked to advance its "SRE" counter
                    // for the year. Because the command runs in the same transaction, a later
                    // rollback also discards that work.
                    using (SqlCommand GenDocNo = new SqlCommand("[rtsp_GenerateDocNo]", Con, Tran))
                    {
                        GenDocNo.CommandType = CommandType.StoredProcedure;
                        GenDocNo.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@TT",
                            Value = "SRE"
                        });
                        GenDocNo.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Yr",
                            Value = year
                        });
                        GenDocNo.Parameters.Add(new SqlParameter
                        {
                            ParameterName = "@Update",
                            Value = "Y"
                        });

                        object res = GenDocNo.ExecuteScalar();
                        // Convert.ToString turns a null result into an empty string, and the
                        // header and detail rows are then saved with that value.
                        DocNo = Convert.ToString(res);

                        
                    }
                    // The header links the document number to the survey and the customer's mobile
                    // number. Detail rows join to it through the same DocTy and DocNo.
                    using (SqlCommand SaveHeader = new SqlCommand("rtsp_SaveSurveyHeader", Con, Tran))
                    {

                        SaveHeader.CommandType = CommandType.StoredProcedure;
                        SaveHeader.Parameters.AddWithValue("@DocTy", "SRE");
                        SaveHeader.Parameters.AddWithValue("@DocNo", DocNo);
                        SaveHeader.Parameters.AddWithValue("@SurveyID", data.Survey_ID);
                        SaveHeader.Parameters.AddWithValue("@Mobile_No", data.MobileNo);
                        SaveHeader.ExecuteNonQuery();

                    }

                    // A null SrDetails list throws here, which rolls back the header as well.
                    foreach (SrDetails Det in data.SrDetails)
                    {
                        // The comparisons are against "" only, so a null QuestionNo or Answer1
                        // still counts as answered. For example, {QuestionNo "3", Answer1 ""} is
                        // skipped, while {QuestionNo "3", Answer1 null} is saved.
                        if (Det.QuestionNo != "")
                        {
                            if (Det.Answer1 != "")
                            {
                                // A new command is built for each saved question. Every detail row
                                // shares DocNo and is told apart by @LNo.
                                using (SqlCommand SaveDetail = new SqlCommand("rtsp_SaveSurveyDetail", Con, Tran))
                                {

                                    SaveDetail.CommandType = CommandType.StoredProcedure;
                                    SaveDetail.Parameters.AddWithValue("@DocTy", "SRE");
                                    SaveDetail.Parameters.AddWithValue("@DocNo", DocNo);
                                    SaveDetail.Parameters.AddWithValue("@LNo", Det.QuestionNo);
                                    SaveDetail.Parameters.AddWithValue("@Question", Det.Question);
                                    SaveDetail.Parameters.AddWithValue("@QuestionAR", Det.QuestionAR);
                                    SaveDetail.Parameters.AddWithValue("@QuestionTy", Det.QuestionType);
                                    SaveDetail.Parameters.AddWithValue("@Answer1", Det.Answer1);
                                    SaveDetail.Parameters.AddWithValue("@Answer1AR", Det.Answer1AR);
                                    SaveDetail.Parameters.AddWithValue("@Answer2", Det.Answer2);
                                    SaveDetail.Parameters.AddWithValue("@Answer2AR", Det.Answer2AR);
                                    SaveDetail.Parameters.AddWithValue("@Answer3", Det.Answer3);
                                    SaveDetail.Parameters.AddWithValue("@Answer3AR", Det.Answer3AR);
                                    SaveDetail.Parameters.AddWithValue("@Answer4", Det.Answer4);
                                    SaveDetail.Parameters.AddWithValue("@Answer4AR", Det.Answer4AR);
                                    SaveDetail.Parameters.AddWithValue("@Answer5", Det.Answer5);
                                    SaveDetail.Parameters.AddWithValue("@Answer5AR", Det.Answer5AR);
                                    SaveDetail.ExecuteNonQuery();

                                }
                            }
                        }
                    }

                        // The commit comes only after every detail row has been written, so a
                        // partially saved submission is never kept.
                        Tran.Commit();
                        Response.Response_Code = "0";
                        Response.Response_Message = "Success";
                        Response.Survey_ID = data.Survey_ID;
                        // Result_ID is copied from the request; nothing in this method generates
                        // it.
                        Response.Result_ID = data.Result_ID;
                }
                catch (Exception e)
                {
                    // Undoes the document-number step, the header and any detail rows already
                    // written in this transaction.
                    Tran.Rollback();
                    Con.Close();
                    Response.Response_Code = "-1";
                    Response.Response_Message = "Failed " + e.Message;
                    Response.Survey_ID = data.Survey_ID;
                }
             
                // Runs on both paths. On error the connection has already been closed once.
                Con.Close();
            }

            return Response;
        }
    }
}
