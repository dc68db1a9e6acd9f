/*
 * Saves an incoming order to the LandeRo database by calling the stored procedure
 * rtsp_AppDataInsert once for each product, all inside one transaction. The order id and each
 * product's fields are passed as parameters. The transaction is committed only after every product
 * has been inserted, so a failure on any product discards the earlier inserts. The response starts
 * as code 0, "Nothing saved". It becomes 1 once a product is written, and falls back to 0 with the
 * exception message on any error.
 */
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
        /// <summary>
        /// Initialized from the LandeRo connection string when the service instance is constructed.
        /// </summary>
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
                    // An empty id skips the save entirely and leaves code 0, "Nothing saved"; a
                    // null id is not caught by this check.
                    if (objorder.id != "")
                    {
                        using (SqlTransaction transaction = con.BeginTransaction())
                        {
                            using (SqlCommand cmd = new SqlCommand("[rtsp_AppDataInsert]", con, transaction))
                            {
                                // The same command is reused for every product. An empty list
                                // inserts nothing but still commits, leaving "Nothing saved". A
                                // null list throws and is reported through the catch block.
                                foreach (product objProduct in objorder.products)
                                {
                                    // Clearing is needed on each pass, otherwise the previous
                                    // product's parameters would still be attached to the command.
                                    cmd.Parameters.Clear();
                                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                    // Example: an order with id "A1" and two products makes two
                                    // calls, and each call passes @APP_ORDER_ID = "A1".
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_ORDER_ID", Value = objorder.id });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_product_ID", Value = objProduct.id });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_product_sku", Value = objProduct.product_sku });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_Product_karat", Value = objProduct.karat });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_Product_Size", Value = objProduct.size });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@App_Product_WR", Value = objProduct.weight_range });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_Product_Stamping", Value = objProduct.stamping });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@APP_Product_reference", Value = objProduct.reference });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@App_product_SPI", Value = objProduct.special_instructions });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@App_Product_Audio", Value = objProduct.audio });
                                    cmd.Parameters.Add(new SqlParameter { ParameterName = "@App_product_Image", Value = objProduct.image });

                                    // The scalar result is not read; the call is used only for its
                                    // insert.
                                    cmd.ExecuteScalar();

                                    // Set after each successful call; if a later product fails,
                                    // the catch block overwrites it with 0.
                                    responses.Response_Code = "1";
                                    responses.Response_Message = "successfully Saved";

                                }
                                    

                            }


                            // If an exception skips this line, disposing the transaction rolls
                            // back every insert made for the order.
                            transaction.Commit();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The raw exception message is returned to the caller as the response message.
                responses.Response_Code = "0";
                responses.Response_Message = ex.Message;
            }
            return responses;

        }
        #endregion


    }
}
