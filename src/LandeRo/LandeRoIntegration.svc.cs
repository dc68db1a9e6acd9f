using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Web;
using NorleLin.LandeRo;

namespace NorleLin.LandeRo
{
    public class srLandeRo : IsrLandeRo
    {
        public void DoWork()
        {
        }
        string Constr = System.Configuration.ConfigurationManager.ConnectionStrings["LandeRo"].ConnectionString;
        #region APIMapping

        public productResponse SaveOrder(order objorder)
        {
            productResponse responses = new productResponse();
            try
            {
                responses.Response_Code = "0";
                responses.Response_Message = "Nothing saved";
               

                using (SqlConnection con = new SqlConnection(Constr))
                {
                    con.Open();
                    if (objorder.id != "")
                    {
                        using (SqlTransaction transaction = con.BeginTransaction())
                        {
                            using (SqlCommand cmd = new SqlCommand("[rtsp_AppDataInsert]", con, transaction))
                            {
                                foreach (product ss in objorder.products)
                                {
                                    cmd.Parameters.Clear();
                                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_ORDER_ID", Value = objorder.id });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_product_ID", Value = ss.id });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_product_sku", Value = ss.product_sku });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_Product_karat", Value = ss.karat });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_Product_Size", Value = ss.size });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@App_Product_WR", Value = ss.weight_range });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_Product_Stamping", Value = ss.stamping });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_Product_reference", Value = ss.reference });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@App_product_SPI", Value = ss.special_instructions });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@App_Product_Audio", Value = ss.audio });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@App_product_Image", Value = ss.image });

                                    Object ds = cmd.ExecuteScalar();

                                    responses.Response_Code = "1";
                                    responses.Response_Message = "successfully Saved";

                                }
                                    

                            }


                            transaction.Commit();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                responses.Response_Code = "0";
                responses.Response_Message = ex.Message;
            }
            return responses;

        }
        #endregion


    }
}
