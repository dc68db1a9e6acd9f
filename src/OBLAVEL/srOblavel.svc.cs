/*
 * Serves a set of service operations backed by one SQL Server database: product registration and
 * warranty claims, CRM report exports, inserts of contact and product records, and style, stock
 * and sales lookups. Each operation that reaches the database opens its own connection from the
 * string held in Constr, runs inline SQL or a stored procedure, and copies result columns into
 * response objects with ToString. The connection closes when its using block ends. Registration
 * and claim first check state with scalar queries, and only then call a saving procedure inside a
 * local transaction that is committed after the call succeeds. Most operations catch every
 * exception and report it through Response_Code and Response_Message, while GetData lets errors
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
namespace NorleLin.OBLAVEL
{
    /// <summary>
    /// Implements the IsrOblavel contract with operations that keep no state between calls. The
    /// only field is the connection string, and each database operation opens and disposes its own
    /// connection, so calls share no open resources.
    /// </summary>
    public class srOblavel : IsrOblavel
    {
        /// <summary>
        /// Read once when each instance is built, from the connection string named OBLAVEL in the
        /// application configuration. If that entry is absent, the indexer returns null and reading
        /// ConnectionString throws, so the instance cannot be constructed.
        /// </summary>
        string Constr = System.Configuration.ConfigurationManager.ConnectionStrings["OBLAVEL"].ConnectionString;
        /// <summary>
        /// Has an empty body: it opens no connection and changes no state.
        /// </summary>
        public void DoWork()
        {
        }

        /// <summary>
        /// Registers a product for a customer when the database reports its certificate number and
        /// unique ID as sold, and otherwise returns that database status as the failure reason.
        /// Response_Code is "1" only on a committed save. Every other path, including any
        /// exception, yields "0".
        /// </summary>
        public ProductStatus GetProductStatus(Product objProduct)
        {
            ProductStatus objStatus = new ProductStatus();
            try
            {
                using (SqlConnection Con = new SqlConnection(Constr))
                {
                    Con.Open();
                    // The scalar function returns one status string for the certificate/ID pair.
                    // Null properties are sent as empty strings, so both lookup parameters always
                    // carry a value.
                    SqlCommand cmd = new SqlCommand("SELECT .dbo.rtfn_checkUIDStatus(@CertificateNo,@UniqueId) as Status", Con);
                    cmd.Parameters.AddWithValue("@CertificateNo", objProduct.CertificateNo ?? "");
                    cmd.Parameters.AddWithValue("@UniqueId", objProduct.unique_ID ?? "");
                    // ExecuteScalar returns the first column of the first row. A SQL NULL comes
                    // back as DBNull, whose ToString is an empty string, so such a status simply
                    // fails the sold check below.
                    string result = cmd.ExecuteScalar().ToString();
                    cmd = new SqlCommand("SELECT LOT_STYLE  FROM INLOT WHERE LOT_DESC=@UniqueId",Con);
                    cmd.Parameters.AddWithValue("@UniqueId", objProduct.unique_ID ?? "");
                    // If no INLOT row has this unique ID in LOT_DESC, ExecuteScalar returns null
                    // and ToString throws. The call then ends in the outer catch with an empty
                    // design_Number and the exception message as Status, before the sold check is
                    // reached.
                    string Design=cmd.ExecuteScalar().ToString();
                    // Exact, case-sensitive comparison: only the status string "sold" leads to
                    // saving. Any other value, such as "Sold" or an empty string, is returned as
                    // Status with Response_Code "0".
                    if (result=="sold")
                    {
                        // The save runs in a local transaction on the same connection. The command
                        // must be given Trans because SqlClient refuses to run a command on a
                        // connection with a pending local transaction unless the command is
                        // enlisted in it.
                        using (SqlTransaction Trans = Con.BeginTransaction())
                        {
                            using (SqlCommand Cmd = new SqlCommand("[rtsp_SaveProductInfo]", Con, Trans))
                            {
                                try
                                {
                                    Cmd.CommandType = CommandType.StoredProcedure;
                                    // Values here are passed as given, without the empty-string
                                    // substitution used for the lookups above, so a null property
                                    // is not turned into an empty string for the procedure.
                                    Cmd.Parameters.Add(new SqlParameter { ParameterName = "@CertficateNo", Value = objProduct.CertificateNo });
                                    Cmd.Parameters.Add(new SqlParameter { ParameterName = "@unique_ID", Value = objProduct.unique_ID });
                                    Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Customer_name", Value = objProduct.Customer_name });
                                    Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Email_Id", Value = objProduct.Email_Id });
                                    Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Gender", Value = objProduct.Gender });
                                    Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Address", Value = objProduct.Address });
                                    Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Birthdate", Value = objProduct.Birthdate });
                                    Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Wedding_date", Value = objProduct.Wedding_date });
                                    // The procedure's return value is ignored; success is
                                    // signalled only by reaching this point without an exception.
                                    Cmd.ExecuteScalar();
                                    objStatus.design_Number = Design;
                                    objStatus.Response_Code = "1";
                                    objStatus.Response_Message = "Success";
                                    objStatus.Status = "Registered Successfully";
                                    
                                    // The response fields are filled before Commit. If Commit
                                    // throws, the rethrow below sends control to the outer catch,
                                    // which overwrites all four fields with failure values, so a
                                    // caller never sees "Success" for an uncommitted save.
                                    Trans.Commit();
                                }
                                catch
                                {
                                    // Rethrowing leaves the transaction uncommitted, so disposing
                                    // it at the end of its using block rolls the save back. The
                                    // outer catch then builds the failure response.
                                    throw;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Not-sold path: nothing is written, and the design found above is still
                        // reported together with the function's status string.
                        objStatus.design_Number = Design;
                        objStatus.Response_Code = "0";
                        objStatus.Response_Message = "failed";
                        objStatus.Status = result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from opening the connection, either lookup, the save or the commit
                // lands here. design_Number is cleared and the exception message becomes Status.
                objStatus.design_Number = "";
                objStatus.Response_Code = "0";
                objStatus.Response_Message = "Failed";
                objStatus.Status = ex.Message;

            }
            return objStatus;
        }

        /// <summary>
        /// Records a warranty claim for a lot code and otherwise runs rtsp_ClaimInfo. It refuses
        /// when the lot already has a claimant name, when no registration email exists for the
        /// code, or when the request's email differs from the registered one. Response_Code is "1"
        /// only after the procedure runs and the transaction commits; all other outcomes return
        /// "0".
        /// </summary>
        public ProductStatus Claim(WaranteeRequest ObjReq)
        {
            ProductStatus objStatus = new ProductStatus();
            try
            {
                using (SqlConnection Con = new SqlConnection(Constr))
                {
                    Con.Open();
                    // ISNULL turns a NULL name into an empty string. A row with no name and no row
                    // at all (ExecuteScalar returns null) are therefore both treated as unclaimed
                    // by the check below.
                    SqlCommand cmd = new SqlCommand("SELECT ISNULL(Cust_Name,'') As Name FROm CRM_WARANTEE_INFO WHERE Lot_ID=@code",Con);
                    cmd.Parameters.AddWithValue("@code", ObjReq.code ?? "");
                    object result=cmd.ExecuteScalar();
                    // This design lookup matches the code against LOT_CD, whereas GetProductStatus
                    // matches the unique ID against LOT_DESC. A code with no INLOT row makes
                    // ExecuteScalar return null and ToString throw, ending in the outer catch
                    // before any claim check.
                    cmd = new SqlCommand("SELECT LOT_STYLE  FROM INLOT WHERE LOT_CD=@code", Con);
                    cmd.Parameters.AddWithValue("@code", ObjReq.code ?? "");
                    string Design = cmd.ExecuteScalar().ToString();
                    // An empty claimant name means the lot has not been claimed yet, so the
                    // registration is checked next. A non-empty name goes to the "Already
                    // Registerd By" response at the end.
                    if (result==null || result.ToString()=="")
                    {
                         // Same ISNULL rule for the registered email: a missing row and a NULL
                         // email both count as "not registered".
                         cmd = new SqlCommand("SELECT ISNULL(Email,'') As Email FROm CRM_PRODUCT_INFO WHERE Lot_ID=@code", Con);
                        cmd.Parameters.AddWithValue("@code", ObjReq.code ?? "");
                        object Email=cmd.ExecuteScalar();
                        if (Email == null || Email.ToString() == "")
                        {
                            objStatus.design_Number = Design;
                            objStatus.Response_Code = "0";
                            objStatus.Response_Message = "Failed";
                            objStatus.Status = "Product Not reqisterd";
                        }
                        else
                        {
                            if (Email.ToString() != ObjReq.Email_Id)
                            {
                                objStatus.design_Number = Design;
                                objStatus.Response_Code = "0";
                                objStatus.Response_Message = "Failed";
                                objStatus.Status = "This EmailId  not registerd with this product";
                            }
                            else
                            {
                                // Same local-transaction pattern as the registration save: the
                                // command is enlisted in Trans, and the commit happens only after
                                // the procedure call succeeds.
                                using (SqlTransaction Trans = Con.BeginTransaction())
                                {
                                    using (SqlCommand Cmd = new SqlCommand("[rtsp_ClaimInfo]", Con, Trans))
                                    {
                                        try
                                        {
                                            Cmd.CommandType = CommandType.StoredProcedure;
                                            Cmd.Parameters.Add(new SqlParameter { ParameterName = "@code", Value = ObjReq.code });
                                            // The procedure receives the design number sent by the
                                            // caller, while the response below reports the design
                                            // read from INLOT; this code does not compare the two.
                                            Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Design_No", Value = ObjReq.design_Number });

                                            Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Customer_name", Value = ObjReq.Customer_name });
                                            Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Email_Id", Value = ObjReq.Email_Id });

                                            Cmd.ExecuteScalar();
                                            objStatus.design_Number = Design;
                                            objStatus.Response_Code = "1";
                                            objStatus.Response_Message = "Success";
                                            objStatus.Status = "Claim Detail Added Succesfully";

                                            // Fields are set before Commit. A failing commit is
                                            // rethrown, and the outer catch replaces them with
                                            // failure values.
                                            Trans.Commit();
                                        }
                                        catch
                                        {
                                            // Rethrowing leaves the transaction uncommitted, so
                                            // its disposal rolls back the claim, and the outer
                                            // catch reports the exception message.
                                            throw;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        objStatus.design_Number = Design;
                        objStatus.Response_Code = "0";
                        objStatus.Response_Message = "Failed";
                        // Concatenating the object calls its ToString, so the stored claimant name
                        // is shown. For example, a stored name X gives "Already Registerd By : X".
                        objStatus.Status = "Already Registerd By : "+result;
                    }
                }
            }
            catch(Exception ex)
            {
                // Exceptions from any lookup, the claim procedure or the commit end here, with
                // design_Number cleared and the message returned as Status.
                objStatus.design_Number = "";
                objStatus.Response_Code = "0";
                objStatus.Response_Message = "Failed";
                objStatus.Status = ex.Message;

            }
            return objStatus;
        }

        /// <summary>
        /// Exports contact rows from rpt_CRMData as a list of Contact objects. If anything throws,
        /// the response becomes "-1" and "Error in data" with a null list; the exception detail
        /// itself is not returned.
        /// </summary>
        public CrmResponce GetCrmData()
        {
            CrmResponce objdata = new CrmResponce();
            try
            {
                // Success values are set first and only overwritten by the outer catch. Any run
                // that completes without an exception therefore reports "0" and "Success", even
                // with zero rows.
                objdata.Response_Code = "0";
                objdata.Response_Message = "Success";
                using (SqlConnection Con = new SqlConnection(Constr))
                {
                    Con.Open();
                    // The transaction is opened so the command can be enlisted in it. Nothing here
                    // calls Commit, so its disposal rolls back any change the procedure might
                    // make; reading the rows does not depend on a commit.
                    using (SqlTransaction Trans = Con.BeginTransaction())
                    {
                        using (SqlCommand Cmd = new SqlCommand("[rpt_CRMData]", Con, Trans))
                        {
                            try
                            {
                                Cmd.CommandType = CommandType.StoredProcedure;
                                
                                // The connection is already open, so Fill runs the procedure on it
                                // and leaves it open. Only the first result set is read; if the
                                // procedure returns none, Tables[0] throws and the call reports
                                // "-1".
                                SqlDataAdapter sda = new SqlDataAdapter(Cmd);
                                DataSet ds = new DataSet();
                                sda.Fill(ds);
                                DataTable dt = ds.Tables[0];
                                List<Contact> objCon = new List<Contact>();
                                foreach (DataRow dr in dt.Rows)
                                {
                                    Contact objCont = new Contact();
                                    // Each column is read by name and converted with ToString. A
                                    // SQL NULL arrives as DBNull and becomes an empty string,
                                    // while a missing column throws and turns the whole call into
                                    // the "-1" response.
                                    objCont.CONTACTID = dr["CONTACTID"].ToString();
                                    objCont.CONTACTNAME = dr["CONTACTNAME"].ToString();
                                    objCont.CONTACTOWNER = dr["CONTACTOWNER"].ToString();
                                    objCont.EMAIL = dr["EMAIL"].ToString();
                                    objCont.POBOXNO = dr["POBOXNO"].ToString();
                                    objCont.MOBILE1 = dr["MOBILE1"].ToString();
                                    objCont.CITY = dr["CITY"].ToString();
                                    objCont.COUNTRY = dr["COUNTRY"].ToString();
                                    objCon.Add(objCont);
                                    // Contacts is assigned inside the loop, always the same list.
                                    // With zero rows it is never assigned and keeps whatever
                                    // default CrmResponce gives it.
                                    objdata.Contacts = objCon;

                                }
                                   
                            }
                            catch
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Every failure, from opening the connection to a missing column, is reported the
                // same way, with the list cleared to null.
                objdata.Response_Code = "-1";
                objdata.Response_Message = "Error in data";
                objdata.Contacts = null;

            }
            
            return objdata;
        }
        /// <summary>
        /// Exports sales invoice rows from rpt_CRMSAlesData as Invoice objects, with the same steps
        /// and the same "0"/"-1" response codes as GetCrmData.
        /// </summary>
        public InvoiceResponce GetInvData()
        {
            InvoiceResponce objdata = new InvoiceResponce();
            try
            {
                objdata.Response_Code = "0";
                objdata.Response_Message = "Success";
                using (SqlConnection Con = new SqlConnection(Constr))
                {
                    Con.Open();
                    using (SqlTransaction Trans = Con.BeginTransaction())
                    {
                        using (SqlCommand Cmd = new SqlCommand("[rpt_CRMSAlesData]", Con, Trans))
                        {
                            try
                            {
                                Cmd.CommandType = CommandType.StoredProcedure;

                                SqlDataAdapter sda = new SqlDataAdapter(Cmd);
                                DataSet ds = new DataSet();
                                sda.Fill(ds);
                                // Only the first result set is read; if the procedure returns
                                // none, this index throws and the call reports "-1".
                                DataTable dt = ds.Tables[0];
                                List<Invoice> objCon = new List<Invoice>();
                                foreach (DataRow dr in dt.Rows)
                                {
                                    Invoice objCont = new Invoice();
                                    objCont.SNO = dr["SNO"].ToString();
                                    // The contact ID property here reads the ContactId column, and
                                    // further down the product ID property reads ProductId. Every
                                    // other property reads a column of its own name.
                                    objCont.ZOHOCONTACTID = dr["ContactId"].ToString();
                                    objCont.LOCATION = dr["LOCATION"].ToString();
                                    // If TH_DOC_DATE or LISTPRICE are date or numeric columns,
                                    // ToString formats them with the current culture of the
                                    // service process, so the text format depends on that setting.
                                    objCont.TH_DOC_DATE = dr["TH_DOC_DATE"].ToString();
                                    objCont.ERPINVOICENO = dr["ERPINVOICENO"].ToString();
                                    objCont.PRODUCTNAME = dr["PRODUCTNAME"].ToString();
                                    objCont.QTY = dr["QTY"].ToString();
                                    objCont.TH_CUR = dr["TH_CUR"].ToString();
                                    objCont.LISTPRICE = dr["LISTPRICE"].ToString();
                                    objCont.UNIQUEID = dr["UNIQUEID"].ToString();
                                    objCont.PRODUCTCODE = dr["PRODUCTCODE"].ToString();
                                    objCont.ZOHOPRODUCTID = dr["ProductId"].ToString();
                                    objCont.GOLDDETAILS = dr["GOLDDETAILS"].ToString();
                                    objCont.IMAGEVIEW = dr["IMAGEVIEW"].ToString();
                                    objCon.Add(objCont);
                                    // As in GetCrmData, Invoices is set only when at least one row
                                    // exists.
                                    objdata.Invoices = objCon;

                                }
                            }
                            catch
                            {
                                throw;
                            }
                        }
                    }
                }

            }
            catch
            {
                objdata.Response_Code = "-1";
                objdata.Response_Message = "Error in data";
                objdata.Invoices= null;
            }
            return objdata;
        }
        /// <summary>
        /// Exports product rows from rpt_CRMProductData as CrmProduct objects with four text
        /// fields. It uses the same response codes and the same zero-row behaviour as the other
        /// report exports.
        /// </summary>
        public CrmProductResponce GetPrdData()
        {
            CrmProductResponce objPr = new CrmProductResponce();
            try
            {
                objPr.Response_Code = "0";
                objPr.Response_Message = "Success";
                using (SqlConnection Con = new SqlConnection(Constr))
                {
                    Con.Open();
                    using (SqlTransaction Trans = Con.BeginTransaction())
                    {
                        using (SqlCommand Cmd = new SqlCommand("[rpt_CRMProductData]", Con, Trans))
                        {
                            try
                            {
                                Cmd.CommandType = CommandType.StoredProcedure;

                                SqlDataAdapter sda = new SqlDataAdapter(Cmd);

                                DataSet ds = new DataSet();
                                sda.Fill(ds);
                                DataTable dt = ds.Tables[0];
                                List<CrmProduct> objCon = new List<CrmProduct>();
                                foreach (DataRow dr in dt.Rows)
                                {
                                    CrmProduct objCont = new CrmProduct();
                                    objCont.POwner= dr["POwner"].ToString();
                                    objCont.Pname = dr["Pname"].ToString();
                                    objCont.PCode = dr["PCode"].ToString();
                                    objCont.Pimage = dr["Pimage"].ToString();
                                   
                                    objCon.Add(objCont);
                                    // With zero rows this is never reached, and CrmProducts keeps
                                    // the default of the response type.
                                    objPr.CrmProducts = objCon;

                                }
                            }
                            catch
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch
            {
                objPr.Response_Code = "-1";
                objPr.Response_Message = "Error in data";
                objPr.CrmProducts = null;
            }
            return objPr;
        }
        /// <summary>
        /// Stores one contact record through rpt_CRMInsertContacts and returns the input contact
        /// object on success. Response_Code is "0" after a committed insert, and "-1" with "Error
        /// in Insertion" and a null Contact on any failure.
        /// </summary>
        public ZohoContactResponce InsertContact(ZohoContact ObjContact)
        {
            ZohoContactResponce objInsert = new ZohoContactResponce();
            try
            {
                objInsert.Response_Code = "0";
                objInsert.Response_Message = "Success";
                using (SqlConnection Con = new SqlConnection(Constr))
                {
                    Con.Open();
                    using (SqlTransaction Trans = Con.BeginTransaction())
                    {
                        using (SqlCommand Cmd = new SqlCommand("[rpt_CRMInsertContacts]", Con, Trans))
                        {
                            try
                            {
                                Cmd.CommandType = CommandType.StoredProcedure;
                                // All 23 properties are passed as they are, with no null or
                                // empty-string substitution. Each parameter name must match a
                                // parameter the procedure declares.
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@ContactId", Value = ObjContact.ContactId });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@ContactOwner", Value = ObjContact.ContactOwner });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@ContactOwnerId", Value = ObjContact.ContactOwnerId});
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@FirstName", Value = ObjContact.FirstName});
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@LastName", Value = ObjContact.LastName });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@EMAIL", Value = ObjContact.EMAIL });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@CreatedTime", Value = ObjContact.CreatedTime });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@ModifiedTime", Value = ObjContact.ModifiedTime });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Description", Value= ObjContact.Description });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Saluatation", Value = ObjContact.Saluatation});
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@LastActivitytime", Value = ObjContact.LastActivitytime });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Country", Value= ObjContact.Country });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@City", Value = ObjContact.City });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Address", Value = ObjContact.Address });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Mobile1", Value = ObjContact.Mobile1 });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Landline", Value =ObjContact.Landline });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Ringsize", Value = ObjContact.Ringsize });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Anniversarydate", Value = ObjContact.Anniversarydate });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Birthdate", Value = ObjContact.Birthdate });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Slno", Value = ObjContact.Slno });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@ERPSlno", Value = ObjContact.ERPSlno });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Leadsource", Value = ObjContact.Leadsource});
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@PoBox", Value =ObjContact.PoBox });
                                // The affected-row count is not checked; success rests only on the
                                // absence of an exception.
                                Cmd.ExecuteNonQuery();

                                // Commit comes before the return object is set. If Commit throws,
                                // the rethrow below reaches the outer catch, Contact is set to
                                // null, and the uncommitted insert is rolled back when the
                                // transaction is disposed.
                                Trans.Commit();
                                objInsert.Contact= ObjContact;

                                
                            }
                            catch
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch
            {
                objInsert.Response_Code = "-1";
                objInsert.Response_Message = "Error in Insertion";
                objInsert.Contact = null;
            }
            return objInsert;
        }
        /// <summary>
        /// Stores one product record through rpt_CRMInsertProduct, passing 15 properties, and
        /// returns the input object on success. Failures give "-1", "Error in Insertion" and a null
        /// Product.
        /// </summary>
        public ZohoProductResponce InsertProduct(ZohoProduct ObjProduct)
        {
            ZohoProductResponce objInsert = new ZohoProductResponce();
            try
            {
                objInsert.Response_Code = "0";
                objInsert.Response_Message = "Success";
                using (SqlConnection Con = new SqlConnection(Constr))
                {
                    Con.Open();
                    using (SqlTransaction Trans = Con.BeginTransaction())
                    {
                        using (SqlCommand Cmd = new SqlCommand("[rpt_CRMInsertProduct]", Con, Trans))
                        {
                            try
                            {
                                Cmd.CommandType = CommandType.StoredProcedure;
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@ProductId", Value = ObjProduct.ProductId });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Product_Owner", Value = ObjProduct.Product_Owner });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Product_Owner_Id", Value = ObjProduct.Product_Owner_Id });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@ProductName", Value = ObjProduct.ProductName });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@ProductCode", Value = ObjProduct.ProductCode });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Product_Active", Value = ObjProduct.Product_Active });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Sales_Start_Date", Value = ObjProduct.Sales_Start_Date });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Created_By", Value = ObjProduct.Created_By });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Created_By_Id", Value =ObjProduct.Created_By_Id });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Modified_By", Value = ObjProduct.Modified_By });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Modified_By_Id", Value =ObjProduct.Modified_By_Id });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Created_Time", Value =ObjProduct.Created_Time });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Modified_Time", Value = ObjProduct.Modified_Time });
                                // The procedure parameter here is named @Description_ while the
                                // property is Description, so this name must stay in step with the
                                // procedure and not with the property.
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Description_", Value = ObjProduct.Description });
                                Cmd.Parameters.Add(new SqlParameter { ParameterName = "@Image_Word", Value = ObjProduct.Image_Word });
                                Cmd.ExecuteNonQuery();
                                
                                // Same order as InsertContact: commit, then return the input
                                // object; a commit failure yields the failure response instead.
                                Trans.Commit();
                                objInsert.Product = ObjProduct;
                            }
                            catch
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch
            {
                objInsert.Response_Code = "-1";
                objInsert.Response_Message = "Error in Insertion";
                objInsert.Product = null;
            }
            return objInsert;
        }
        /// <summary>
        /// Exports customer purchase detail rows from RPT_HUEBCRMREPORT as CrmDetails objects, one
        /// per row. It uses the same "0"/"-1" response codes and the same zero-row behaviour as the
        /// other exports.
        /// </summary>
        public CrmDetailsResponse GetCrmDetails()
        {
            CrmDetailsResponse objdata = new CrmDetailsResponse();
            try
            {
                objdata.Response_Code = "0";
                objdata.Response_Message = "Success";
                using (SqlConnection Con = new SqlConnection(Constr))
                {
                    Con.Open();
                    using (SqlTransaction Trans = Con.BeginTransaction())
                    {
                        using (SqlCommand Cmd = new SqlCommand("[RPT_HUEBCRMREPORT]", Con, Trans))
                        {
                            try
                            {
                                Cmd.CommandType = CommandType.StoredProcedure;

                                SqlDataAdapter sda = new SqlDataAdapter(Cmd);
                                DataSet ds = new DataSet();
                                sda.Fill(ds);
                                DataTable dt = ds.Tables[0];
                                List<CrmDetails> objCon = new List<CrmDetails>();
                                foreach (DataRow dr in dt.Rows)
                                {
                                    CrmDetails objCont = new CrmDetails();
                                    // Columns are copied as strings: NULLs become empty strings,
                                    // and any missing column name fails the whole call with "-1".
                                    objCont.CONTACTID = dr["CONTACTID"].ToString();
                                    objCont.CONTACTNAME = dr["CONTACTNAME"].ToString();
                                    objCont.FIRSTNAME = dr["FIRSTNAME"].ToString();
                                    objCont.LASTNAME = dr["LASTNAME"].ToString();
                                    objCont.EMAIL = dr["EMAIL"].ToString();
                                    objCont.MOBILE1 = dr["MOBILE1"].ToString();
                                    objCont.GENDER = dr["GENDER"].ToString();
                                    objCont.DOB = dr["DOB"].ToString();
                                    objCont.AGE = dr["AGE"].ToString();
                                    objCont.COUNTRY = dr["COUNTRY"].ToString();
                                    objCont.CITY = dr["CITY"].ToString();
                                    objCont.GENDER = dr["GENDER"].ToString();
                                    objCont.LOCATION = dr["LOCATION"].ToString();
                                    objCont.FIRSTPURCHASE = dr["FIRSTPURCHASE"].ToString();
                                    objCont.LASTPURCHASE = dr["LASTPURCHASE"].ToString();
                                    objCont.FREQUENCY = dr["FREQUENCY"].ToString();
                                    objCont.REASON = dr["REASON"].ToString();
                                    objCont.COLLECTIONS = dr["COLLECTIONS"].ToString();
                                    objCont.PIECES = dr["PIECES"].ToString();
                                    objCont.ERPINVNO = dr["ERPINVNO"].ToString();
                                    objCont.PURCHASEDATE = dr["PURCHASEDATE"].ToString();
                                    objCont.THISCOLLECTION = dr["THISCOLLECTION"].ToString();
                                    objCont.THISPRODUCT = dr["THISPRODUCT"].ToString();
                                    objCont.THISCOLOR = dr["THISCOLOR"].ToString();
                                    objCont.THISCURRENCY = dr["THISCURRENCY"].ToString();
                                    objCont.THISLISTPRICE = dr["THISLISTPRICE"].ToString();
                                    objCont.PRODUCTDESIGN = dr["PRODUCTDESIGN"].ToString();
                                    objCont.PRODUCTIMAGE = dr["PRODUCTIMAGE"].ToString();
                                    objCont.TOTALPURCHASEVALUE = dr["TOTALPURCHASEVALUE"].ToString();
                                    objCon.Add(objCont);
                                    objdata.CrmDetails = objCon;

                                }


                            }
                            catch
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch
            {
                objdata.Response_Code = "-1";
                objdata.Response_Message = "Error in data";
                objdata.CrmDetails = null;

            }

            return objdata;
        }
        /// <summary>
        /// Looks up style details for each entry in the request and returns them all in one new
        /// response object. Only the STYLEID of each entry in styleDatas is read from the request.
        /// </summary>
        public StyleDataResponse GetStyleData(StyleDataResponse objStyles)
        {
            StyleDataResponse objStyleRes = new StyleDataResponse();
            try

            {
                objStyleRes.Response_Code = "0";
                objStyleRes.Response_Message = "Success";
            using (SqlConnection Con = new SqlConnection(Constr))
            {
                Con.Open();
                    // One connection and one transaction serve all the per-style procedure calls.
                    // The transaction is not committed; it is there so each command can be
                    // enlisted in it.
                    using (SqlTransaction Trans = Con.BeginTransaction())
                    {
                        List<StyleData> objStyle = new List<StyleData>();
                        // A null styleDatas in the request throws here and yields the "-1"
                        // response. An empty list runs no procedure and leaves styleDatas
                        // unassigned in a "0"/"Success" response.
                        foreach (StyleData objStr in objStyles.styleDatas)
                        {
                            using (SqlCommand cmd = new SqlCommand("[rpt_CrmStye]", Con, Trans))
                            {
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.Add(new SqlParameter { ParameterName = "@styleID", Value = objStr.STYLEID});
                                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                                DataSet ds = new DataSet();
                                sda.Fill(ds);
                                DataTable dt = ds.Tables[0];
                                // Rows from every style ID are appended to the same list in
                                // request order, so duplicate IDs return duplicate rows. For
                                // example, IDs [A, B, A], where A yields 2 rows and B none, give 4
                                // entries.
                                foreach (DataRow dr in dt.Rows)
                                {
                                    StyleData styleData = new StyleData();
                                    styleData.STYLEID = dr["STYLEID"].ToString();
                                    styleData.PRODUCTNAME = dr["PRODUCTNAME"].ToString();
                                    styleData.PRODUCTCODE = dr["PRODUCTCODE"].ToString();
                                    styleData.IMAGEVIEW = dr["IMAGEVIEW"].ToString();
                                    objStyle.Add(styleData);
                                }
                                // Assigned after each ID, always the same list instance, so after
                                // the loop it holds the rows from every style ID.
                                objStyleRes.styleDatas = objStyle;
                               
                            }
                        }
                    }

            }
            }
            catch
            {
                objStyleRes.Response_Code = "-1";
                objStyleRes.Response_Message = "Error in data";
                objStyleRes.styleDatas = null;

            }
            return objStyleRes;
        }
        /// <summary>
        /// Returns a stock or sales register as a list of SalesRegData by passing the procedure's
        /// first result table through JSON. Unlike the other operations, it has no response wrapper
        /// and rethrows every exception to the caller.
        /// </summary>
        public List <SalesRegData> GetData(string Type)
        {
           try
            {
                using (SqlConnection Con = new SqlConnection(Constr))
                {
                    Con.Open();
                    using (SqlTransaction Trans = Con.BeginTransaction())
                    {
                       // Only the exact, case-sensitive value "sales" picks the sales report. Any
                       // other value, including null or "Sales", runs the stock register
                       // procedure.
                       string  Procedure = Type == "sales" ? "INVFGSALESRPTNEW" : "InvFGStkRegtrNew";
                        using (SqlCommand cmd = new SqlCommand(Procedure, Con, Trans))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            // CommandTimeout is in seconds, so 6000 allows the procedure up to 100
                            // minutes before SqlClient raises a timeout.
                            cmd.CommandTimeout = 6000;
                            SqlDataAdapter sda = new SqlDataAdapter(cmd);
                            DataSet ds = new DataSet();
                            sda.Fill(ds);
                            DataTable dt = ds.Tables[0];
                            // Json.NET writes the DataTable as an array of objects keyed by column
                            // name, and deserialization maps those keys onto SalesRegData
                            // properties. A column with no matching property is skipped, and a
                            // property with no column keeps its default rather than failing.
                            string json = JsonConvert.SerializeObject(dt);
                            // Returning from inside the using blocks still disposes the command,
                            // the uncommitted transaction and the connection.
                            return JsonConvert.DeserializeObject<List<SalesRegData>>(json);

                        }

                    }

                }
            }
            catch
            {
                // Rethrows unchanged, so the caller sees the original exception rather than a
                // status code.
                throw;
            }
        }
        /// <summary>
        /// Returns style master data from rpt_Style_data_Vds as StyleDataVDS objects. It reports
        /// "0"/"Success" on completion, and "-1"/"Error in data" with a null list on any exception.
        /// </summary>
        public StyleDataVDSResponse GetStyleVDS()
        {
            StyleDataVDSResponse objVDSResponse = new StyleDataVDSResponse();
            try
            {
                objVDSResponse.Response_Code = "0";
                objVDSResponse.Response_Message = "Success";
               
                    using (SqlConnection Con = new SqlConnection(Constr))
                    {
                        Con.Open();
                        // No transaction is opened here, so the command needs none; the
                        // connection's using block closes the connection after the return.
                        using (SqlCommand cmd = new SqlCommand("rpt_Style_data_Vds", Con))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Same 6000-second limit as GetData, so the procedure may run up to
                            // 100 minutes.
                            cmd.CommandTimeout = 6000;
                            SqlDataAdapter sda = new SqlDataAdapter(cmd);
                            DataSet ds = new DataSet();
                            sda.Fill(ds);
                            DataTable dt = ds.Tables[0];
                            List<StyleDataVDS> objStyle = new List<StyleDataVDS>();
                            foreach (DataRow dr in dt.Rows)
                            {
                                StyleDataVDS styleData = new StyleDataVDS();
                                styleData.DSG_STYLEID = dr["DSG_STYLEID"].ToString();
                                styleData.DSG_ART_CODE = dr["DSG_ART_CODE"].ToString();
                                styleData.ART_DESC = dr["ART_DESC"].ToString();
                                styleData.ST_BRAND = dr["ST_BRAND"].ToString();
                                styleData.brand_desc = dr["brand_desc"].ToString();
                                styleData.ST_COLLN = dr["ST_COLLN"].ToString();
                                styleData.COLECT_DESC = dr["COLECT_DESC"].ToString();
                                styleData.DSG_FILENAME = dr["DSG_FILENAME"].ToString();
                                styleData.DSG_Classification = dr["DSG_Classification"].ToString();
                                styleData.DSG_Color = dr["DSG_Color"].ToString();
                                styleData.DSG_BOM = dr["DSG_BOM"].ToString();
                                styleData.DSG_Age = dr["DSG_Age"].ToString();
                                styleData.DSG_CAT = dr["DSG_CAT"].ToString();
                                styleData.DSG_CUST1 = dr["DSG_CUST1"].ToString();
                                styleData.DSG_CUST2 = dr["DSG_CUST2"].ToString();
                                styleData.DSG_TagPrice = dr["DSG_TagPrice"].ToString();

                                objStyle.Add(styleData);

                            }
                            // Unlike the other exports, the list is assigned after the loop, so
                            // zero rows give an empty list rather than an unassigned property.
                            objVDSResponse.styleDatas = objStyle;
                            return objVDSResponse;
                        }

                    }
                
            }
            catch
            {
                objVDSResponse.Response_Code = "-1";
                objVDSResponse.Response_Message = "Error in data";
                objVDSResponse.styleDatas = null;
                // Both the try and the catch return, so every path through the method ends in one
                // of them.
                return objVDSResponse;

            }
         
        }

}
}
