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
        string Constr = System.Configuration.ConfigurationManager.ConnectionStrings["HR"].ConnectionString;


        public GetemployeeResponse getEmpDet(string code)
        {
            GetemployeeResponse response = new GetemployeeResponse();

            try
            {
                
                response.Response_Code = "0";
                response.Response_Message = "Success";
               


                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    SqlTransaction transaction = con.BeginTransaction();
                    string Query = "";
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
                        cmd.Parameters.AddWithValue("@code", (object)code ?? DBNull.Value);
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        DataTable dt = ds.Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            
                            List<employee> activities1 = new List<employee>();

                            foreach (DataRow item in dt.Rows)
                            {
                                employee act = new employee();
                                act.emp_cd = item["emp_cd"].ToString();
                                act.emp_name = item["emp_name"].ToString();
                                act.emp_sex = item["emp_sex"].ToString();
                                act.emp_cc = item["emp_cc"].ToString();
                                act.emp_cat = item["emp_cat"].ToString();
                                act.category = item["category"].ToString();
                                act.emp_nat = item["emp_nat"].ToString();
                                act.emp_dob = item["emp_dob"].ToString();
                                act.Nationality = item["Nationality"].ToString();
                                act.emp_local_add = item["emp_local_add"].ToString();
                                act.emp_local_tel = item["emp_local_tel"].ToString();
                                act.emp_nat_add = item["emp_nat_add"].ToString();
                                act.emp_email = item["emp_email"].ToString();
                                act.emp_doj = item["emp_doj"].ToString();
                                act.emp_dept = item["emp_dept"].ToString();
                                act.dept_name = item["dept_name"].ToString();
                                act.emp_desg = item["emp_desg"].ToString();
                                act.desg_name = item["desg_name"].ToString();
                                act.emp_grade = item["emp_grade"].ToString();
                                act.grade = item["grade"].ToString();
                                act.category = item["category"].ToString();
                                act.emp_report_to = item["emp_report_to"].ToString();
                                act.emp_appraisor = item["emp_appraisor"].ToString();
                                act.emp_rvwr = item["emp_rvwr"].ToString();
                                act.EMP_INACTIVE = item["EMP_INACTIVE"].ToString();
                                activities1.Add(act);
                            }
                            response.employees = activities1;
                        }
                        else
                        {
                            
                            response.Response_Code = "-1";
                            response.Response_Message = "No data found";
                            response.employees = null;
                        }
                        return response;
                    }

                   
                }
            }

            catch
            {
                response.Response_Code = "-1";
                response.Response_Message = "Error in data";
                response.employees = null;
                return response;

            }
        }
    }
}
