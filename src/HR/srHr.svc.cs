/*
 * Serves employee records from the HR database. The lookup opens a connection, queries an employee
 * view, and copies each returned row into an employee object, turning every column into a string.
 * An empty or null code returns every row of the view; any other code returns only the rows whose
 * emp_Cd matches it. Every return carries a code and a message: 0 with the list when rows are
 * found, and -1 with a null list when none are found or any exception occurs. DoWork does nothing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Web;
using NorleLin.HR;

namespace NorleLin.HR
{
    public class srHr : IsrHr
    {
        public void DoWork()
        {
        }
        /// <summary>
        /// Initialized when the service instance is constructed; if no connection string named HR
        /// is configured, the indexer returns null and reading ConnectionString throws.
        /// </summary>
        string Constr = System.Configuration.ConfigurationManager.ConnectionStrings["HR"].ConnectionString;


        public GetemployeeResponse getEmpDet(string code)
        {
            GetemployeeResponse response = new GetemployeeResponse();

            try
            {
                
                // Success is set first and is overwritten only by the no-rows branch or the catch
                // block.
                response.Response_Code = "0";
                response.Response_Message = "Success";
               


                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    // The command must be enlisted in this transaction, because SqlClient rejects
                    // a command on a connection that has a pending local transaction not assigned
                    // to it.
                    SqlTransaction transaction = con.BeginTransaction();
                    string Query = "";
                    // Example: a code of "" or null runs the unfiltered query; a code of "E100"
                    // keeps only the rows where emp_Cd equals "E100".
                    if (code == "" || code == null)
                    {
                       
                        Query = "SELECT * FROM _vwPMSEMP";
                    }
                    else
                    {
                        Query = "SELECT * FROM _vwPMSEMP WHERE emp_Cd=@code";
                    }
                    using (SqlCommand cmd = new SqlCommand(Query, con, transaction))
                    {
                        cmd.CommandType = CommandType.Text;
                        // The parameter is added in both cases, and the unfiltered query ignores
                        // it. A null code is mapped to DBNull.Value so the parameter still gets a
                        // database null.
                        cmd.Parameters.AddWithValue("@code", (object)code ?? DBNull.Value);
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        // A single SELECT fills exactly one table, so index 0 is the result.
                        DataTable dt = ds.Tables[0];
                        // Zero rows is reported as code -1 rather than as success with an empty
                        // list.
                        if (dt.Rows.Count > 0)
                        {
                            
                            List<employee> employees = new List<employee>();

                            foreach (DataRow item in dt.Rows)
                            {
                                employee emp = new employee();
                                // Each named column must be present in the view's result set; a
                                // missing column throws and ends in the catch block. ToString
                                // turns a DBNull value into an empty string, and a date column
                                // into culture-formatted text.
                                emp.emp_cd = item["emp_cd"].ToString();
                                emp.emp_name = item["emp_name"].ToString();
                                emp.emp_sex = item["emp_sex"].ToString();
                                emp.emp_cc = item["emp_cc"].ToString();
                                emp.emp_cat = item["emp_cat"].ToString();
                                emp.category = item["category"].ToString();
                                emp.emp_nat = item["emp_nat"].ToString();
                                emp.emp_dob = item["emp_dob"].ToString();
                                emp.Nationality = item["Nationality"].ToString();
                                emp.emp_local_add = item["emp_local_add"].ToString();
                                emp.emp_local_tel = item["emp_local_tel"].ToString();
                                emp.emp_nat_add = item["emp_nat_add"].ToString();
                                emp.emp_email = item["emp_email"].ToString();
                                emp.emp_doj = item["emp_doj"].ToString();
                                emp.emp_dept = item["emp_dept"].ToString();
                                emp.dept_name = item["dept_name"].ToString();
                                emp.emp_desg = item["emp_desg"].ToString();
                                emp.desg_name = item["desg_name"].ToString();
                                emp.emp_grade = item["emp_grade"].ToString();
                                emp.grade = item["grade"].ToString();
                                emp.category = item["category"].ToString();
                                emp.emp_report_to = item["emp_report_to"].ToString();
                                emp.emp_appraisor = item["emp_appraisor"].ToString();
                                emp.emp_rvwr = item["emp_rvwr"].ToString();
                                emp.EMP_INACTIVE = item["EMP_INACTIVE"].ToString();
                                employees.Add(emp);
                            }
                            response.employees = employees;
                        }
                        else
                        {
                            
                            response.Response_Code = "-1";
                            response.Response_Message = "No data found";
                            response.employees = null;
                        }
                        // Returning inside the using blocks still disposes the command and the
                        // connection.
                        return response;
                    }

                   
                }
            }

            catch
            {
                // Any failure yields code -1 with a generic message, for example a failed
                // connection or a missing column, and the exception detail is discarded.
                response.Response_Code = "-1";
                response.Response_Message = "Error in data";
                response.employees = null;
                return response;

            }
        }
    }
}
