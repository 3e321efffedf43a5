/*
 * Exposes the IService1 operations over a SQL Server database. Nearly every method opens its own
 * connection from the DATABASE_DB connection string and calls one stored procedure, where a @TYPE
 * value picks the action. It fills a DataSet and copies either the result rows or the request
 * fields into a model list. Each reply pairs that data list with a one-item response list whose
 * CODE is read from the success, dataconflict or error app settings. Write operations judge the
 * outcome by a flag in the first row of the first result table, where text "1" means accepted, and
 * no instance state is shared, so calls may arrive in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Configuration;
using System.ServiceModel.Web;
using System.Web;
using System.Web.Caching;
using System.Web.DynamicData;
using System.Web.UI.WebControls.WebParts;
using HttpMultipartParser;
using WcfService1.Helper;
using WcfService1.MODEL;
using WcfService1.Model;
namespace WcfService1
{
    /// <summary>
    /// Holds no instance fields. Every operation creates its own connection, command, DataSet and
    /// reply objects per call. The only shared member is the static extension list read by the two
    /// invoice uploads, so requests share nothing else through this class.
    /// </summary>
    public class Service1 : IService1
    {
        #region Dropdown_API 
        public Select2list Get_CITY_Dropdown(string state_id)
        {
            // RESPONSE, MODEL and both lists are created before the try, so the success, empty and
            // catch paths all fill the same objects. On every path that returns, MODEL.response
            // holds exactly one Response.
            Response RESPONSE = new Response();
            Select2list MODEL = new Select2list();
            List<Response> list = new List<Response>();
            List<Select2> categorylist = new List<Select2>();
            // The connection string is looked up before the try. If no DATABASE_DB entry exists,
            // the indexer returns null and ToString throws a NullReferenceException to the caller
            // rather than producing an error response.
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                // The using blocks dispose the connection, command and adapter even when Fill
                // throws, so the catch below runs after the connection has already been released.
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    
                    // The command text is only the procedure name; the CommandType set on the next
                    // line makes ADO.NET call it as a stored procedure rather than send it as a
                    // SQL batch.
                    using (SqlCommand DataCommand = new SqlCommand("USP_STATE_CITY_MANAGEMENT"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        // The same procedure also serves Get_STATE_Dropdown with @TYPE GET_STATE,
                        // so this value is what separates the two requests.
                        DataCommand.Parameters.AddWithValue("@TYPE", "GET_CITY_FROM_STATE");
                        // AddWithValue infers the SQL type from the runtime value, so the string
                        // state_id goes out as nvarchar whatever type the procedure declares for
                        // it.
                        DataCommand.Parameters.AddWithValue("@STATE_ID", state_id);

                        // Fill leaves an already open connection open, so opening it here means
                        // the outer using, not the adapter, is what closes it.
                        sqlConnection.Open();
                        // Despite its name, DataAdapter is the DataSet that receives every result
                        // set the procedure returns, one DataTable each, in the order they arrive.
                        DataSet DataAdapter = new DataSet();
                        // The adapter is disposed as soon as Fill returns. The DataSet keeps the
                        // rows it loaded, so everything below works from memory.
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        // Tables[0] assumes at least one result set. With none, the indexer throws
                        // and the catch answers with the error code.
                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            // Rows are copied in the order the procedure returns them, so the
                            // dropdown order is whatever order the SQL produces.
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                Select2 category = new Select2();
                                // A NULL cell is a DBNull, whose ToString is an empty string, so a
                                // missing CITY_ID or CITY becomes an empty id or label instead of
                                // an exception.
                                category.id = DataAdapter.Tables[0].Rows[i]["CITY_ID"].ToString();
                                category.text = DataAdapter.Tables[0].Rows[i]["CITY"].ToString();
                                categorylist.Add(category);
                                // MODEL.data is pointed at the same categorylist on every pass, so
                                // after the loop it holds all rows. With zero rows this assignment
                                // never runs and data stays unset.
                                MODEL.data = categorylist;
                            }
                            // Codes are not literals in the code. They are read from the success,
                            // dataconflict and error app settings, so clients must compare against
                            // the values configured in web.config.
                            RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            RESPONSE.MESSAGE = "Data available";
                            list.Add(RESPONSE);
                            MODEL.response = list;
                        }
                        else
                        {
                            // No rows is not treated as a failure. The code is the same success
                            // value as above, and only the message tells the two cases apart.
                            RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            RESPONSE.MESSAGE = "Data not available";
                            list.Add(RESPONSE);
                            MODEL.response = list;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                // The message carries the exception's StackTrace text rather than its Message, so
                // the client receives the call path of the failure but not its description.
                RESPONSE.MESSAGE = ex.StackTrace.ToString();
                list.Add(RESPONSE);
                MODEL.response = list;
            }
            // Every path inside the try reaches this return with MODEL filled; only an exception
            // raised before the try, such as the connection string lookup, escapes the method.
            return MODEL;
        }

        public Select2list Get_Customer_Dropdown()
        {
            Response RESPONSE = new Response();
            Select2list MODEL = new Select2list();
            List<Response> list = new List<Response>();
            List<Select2> categorylist = new List<Select2>();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {

                    using (SqlCommand DataCommand = new SqlCommand("USP_CUSTOMER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        // Only the selector is sent, so which customers appear, and in which
                        // order, is decided entirely by the procedure.
                        DataCommand.Parameters.AddWithValue("@TYPE", "GET_SELECT2_CUSTOMER");

                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        // Same empty-result rule as the city dropdown: zero rows still reports the
                        // success code and leaves data unset.
                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                Select2 category = new Select2();
                                // For a row whose CUSTOMER_NAME is "North Site", the entry becomes
                                // id "North Site" and text "North Site". No numeric customer key
                                // reaches the client through this list.
                                category.id = DataAdapter.Tables[0].Rows[i]["CUSTOMER_NAME"].ToString();
                                category.text = DataAdapter.Tables[0].Rows[i]["CUSTOMER_NAME"].ToString();
                                categorylist.Add(category);
                                MODEL.data = categorylist;
                            }
                            RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            RESPONSE.MESSAGE = "Data available";
                            list.Add(RESPONSE);
                            MODEL.response = list;
                        }
                        else
                        {
                            RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            RESPONSE.MESSAGE = "Data not available";
                            list.Add(RESPONSE);
                            MODEL.response = list;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                RESPONSE.MESSAGE = ex.StackTrace.ToString();
                list.Add(RESPONSE);
                MODEL.response = list;
            }
            return MODEL;
        }

        public Select2list Get_STATE_Dropdown()
        {
            Response RESPONSE = new Response();
            Select2list MODEL = new Select2list();
            List<Response> list = new List<Response>();
            List<Select2> categorylist = new List<Select2>();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_STATE_CITY_MANAGEMENT"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "GET_STATE");
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                Select2 category = new Select2();
                                // With id and text both taken from STATE, a row whose STATE is
                                // "Goa" becomes id "Goa" and text "Goa".
                                category.id = DataAdapter.Tables[0].Rows[i]["STATE"].ToString();
                                category.text = DataAdapter.Tables[0].Rows[i]["STATE"].ToString();
                                categorylist.Add(category);
                                MODEL.data = categorylist;
                            }
                            RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            RESPONSE.MESSAGE = "Data available";
                            list.Add(RESPONSE);
                            MODEL.response = list;
                        }
                        else
                        {
                            RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            RESPONSE.MESSAGE = "Data not available";
                            list.Add(RESPONSE);
                            MODEL.response = list;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                RESPONSE.MESSAGE = ex.StackTrace.ToString();
                list.Add(RESPONSE);
                MODEL.response = list;
            }
            return MODEL;
        }
        public Select2list Get_Vender_select()
        {
            Response RESPONSE = new Response();
            Select2list MODEL = new Select2list();
            List<Response> list = new List<Response>();
            List<Select2> categorylist = new List<Select2>();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {

                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "GET_SELECT2_VENDER");

                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                Select2 category = new Select2();
                                // VENDER_ID is turned into text, so an integer key 7 reaches the
                                // client as "7". It comes back as a string to the methods that
                                // take a VENDER_ID parameter.
                                category.id = DataAdapter.Tables[0].Rows[i]["VENDER_ID"].ToString();
                                // The column is requested as "Name". DataColumnCollection falls
                                // back to a case-insensitive match when no exact name exists, so a
                                // column returned as NAME is still found.
                                category.text = DataAdapter.Tables[0].Rows[i]["Name"].ToString();
                                categorylist.Add(category);
                                MODEL.data = categorylist;
                            }
                            RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            RESPONSE.MESSAGE = "Data available";
                            list.Add(RESPONSE);
                            MODEL.response = list;
                        }
                        else
                        {
                            RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            RESPONSE.MESSAGE = "Data not available";
                            list.Add(RESPONSE);
                            MODEL.response = list;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RESPONSE.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                RESPONSE.MESSAGE = ex.StackTrace.ToString();
                list.Add(RESPONSE);
                MODEL.response = list;
            }
            return MODEL;
        }
        #endregion Dropdown_API
        #region User_API
        public User_Model_List Insert_User(User_Model model)
        {
            // All reply objects are created before the try and shared by the success, conflict and
            // catch paths, so each path only fills them in.
            List<Response> listresponse = new List<Response>();
            User_Model_List list = new User_Model_List();
            List<User_Model> userlist = new List<User_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_USER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "INSERT_USER");
                        // Every value is taken from model as received. A null model makes the
                        // first property read throw inside the try, and the catch reports it as an
                        // error.
                        DataCommand.Parameters.AddWithValue("@NAME", model.NAME);
                        DataCommand.Parameters.AddWithValue("@EMAIL", model.EMAIL);
                        DataCommand.Parameters.AddWithValue("@MOBILE", model.MOBILE);
                        DataCommand.Parameters.AddWithValue("@USERNAME", model.USERNAME);
                        // The password is handed to the procedure exactly as the client sent it;
                        // this method does not transform it.
                        DataCommand.Parameters.AddWithValue("@PASSWORD", model.PASSWORD);
                        DataCommand.Parameters.AddWithValue("@ROLE_ID", model.ROLE_ID);
                        // CommandType and Connection are set again with the same values as above,
                        // so the second assignment changes nothing about the call.
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            // The connection is closed as soon as Fill returns, because the
                            // DataSet already holds every row. The outer using's later Dispose on
                            // a closed connection does nothing further.
                            sqlConnection.Close();
                        }

                        // Only the presence of a result set is checked. With none, neither data
                        // nor response is assigned and list returns as constructed. With a set but
                        // no rows, Rows[0] throws and the catch reports the error code.
                        if (DataAdapter.Tables.Count > 0)
                        {
                            // The flag cell is converted to text and compared with "1", so an int
                            // 1 or a string "1" matches. Any other value, including a bit column's
                            // "True", takes the conflict branch.
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                // The echoed user is built from the request, not read back from
                                // the database, so values the procedure generates, such as
                                // USER_ID, are not returned.
                                User_Model user = new User_Model();
                                user.NAME = model.NAME;
                                user.EMAIL = model.EMAIL;
                                user.MOBILE = model.MOBILE;
                                user.PASSWORD = model.PASSWORD;
                                user.USERNAME = model.USERNAME;
                                user.ROLE_ID = model.ROLE_ID;
                                // STATUS and DELETED are copied from the request even though
                                // neither was sent to the procedure, so they show whatever the
                                // client supplied.
                                user.STATUS=model.STATUS;
                                user.DELETED=model.DELETED;
                                userlist.Add(user);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "User added successfully.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                            else
                            {
                                // On conflict only name, email and mobile are echoed; username,
                                // password and role stay unset in the returned model.
                                User_Model user = new User_Model();
                                user.NAME = model.NAME;
                                user.EMAIL = model.EMAIL;
                                user.MOBILE = model.MOBILE;
                                userlist.Add(user);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "User already in the system.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                // The catch reports ex.ToString(), which holds the exception type, message and
                // stack trace together; data is not assigned on this path.
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        public User_Model_List insert_city(User_Model model)
        {
            List<Response> listresponse = new List<Response>();
            User_Model_List list = new User_Model_List();
            List<User_Model> userlist = new List<User_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_USER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "INSERT_CITY");
                        // STATE and CITY are the only values sent besides @TYPE. Nothing here
                        // checks that they are filled, so empty strings reach the procedure as
                        // given.
                        DataCommand.Parameters.AddWithValue("@STATE", model.STATE);
                        DataCommand.Parameters.AddWithValue("@CITY", model.CITY);
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            // Same flag rule as Insert_User: text "1" is success and anything else
                            // is conflict. A result set without rows ends in the catch.
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                // The success echo holds only STATE and CITY, so every other
                                // property of the returned model stays unset.
                                User_Model user = new User_Model();
                                user.STATE = model.STATE;
                                user.CITY = model.CITY;
                                userlist.Add(user);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "User added successfully.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                            else
                            {
                                User_Model user = new User_Model();
                                user.NAME = model.NAME;
                                user.EMAIL = model.EMAIL;
                                user.MOBILE = model.MOBILE;
                                userlist.Add(user);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "User already in the system.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        public User_Model_List Update_User(User_Model model)
        {
            List<Response> listresponse = new List<Response>();
            User_Model_List list = new User_Model_List();
            List<User_Model> userlist = new List<User_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_USER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "UPDATE_USER");
                        DataCommand.Parameters.AddWithValue("@NAME", model.NAME);
                        DataCommand.Parameters.AddWithValue("@EMAIL", model.EMAIL);
                        DataCommand.Parameters.AddWithValue("@MOBILE", model.MOBILE);
                        DataCommand.Parameters.AddWithValue("@USERNAME", model.USERNAME);
                        DataCommand.Parameters.AddWithValue("@STATUS", model.STATUS);
                        DataCommand.Parameters.AddWithValue("@ROLE_ID", model.ROLE_ID);
                        // USER_ID is the only identifying value sent, and the method learns
                        // whether the update applied solely from the returned flag.
                        DataCommand.Parameters.AddWithValue("@USER_ID", model.USER_ID);
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                // Both branches echo the same name, email and mobile; only the
                                // code and message tell success from failure.
                                User_Model user = new User_Model();
                                user.NAME = model.NAME;
                                user.EMAIL = model.EMAIL;
                                user.MOBILE = model.MOBILE;
                                userlist.Add(user);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "User updated successfully.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                            else
                            {
                                User_Model user = new User_Model();
                                user.NAME = model.NAME;
                                user.EMAIL = model.EMAIL;
                                user.MOBILE = model.MOBILE;
                                userlist.Add(user);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Something Went Worng, Please Try again later.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        /// <summary>
        /// Deletes or reactivates a user through USP_USER. ACTION "DELETE" selects DELETE_USER; any
        /// other value, including null or lower-case "delete", selects ACTIVE_USER. STATUS is
        /// passed through and is also spliced into the success message.
        /// </summary>
        public User_Model_List Deleted_User(string USER_ID, string STATUS,string ACTION)
        {
            List<Response> listresponse = new List<Response>();
            User_Model_List list = new User_Model_List();
            List<User_Model> userlist = new List<User_Model>();
            Response obj_res = new Response();
            User_Model usermodel = new User_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_USER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        // String == compares ordinally and case-sensitively, so only the exact
                        // text DELETE takes the delete branch.
                        if(ACTION=="DELETE"){
                        DataCommand.Parameters.AddWithValue("@type", "DELETE_USER");}
                        else{
                        DataCommand.Parameters.AddWithValue("@type", "ACTIVE_USER");}
                        DataCommand.Parameters.AddWithValue("@USER_ID", USER_ID);
                        // STATUS is sent for both actions. In the ACTIVE_USER case it is the only
                        // value here that carries the wanted state.
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            // Unlike the insert and update methods, the connection is not closed
                            // here; the outer using closes it when the block ends.
                            da.Fill(DataAdapter);
                        }

                        // No table-count or row-count guard precedes this read. A missing result
                        // set or an empty first table makes the indexer throw, and the catch
                        // returns the error code with an empty data list.
                        if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                        {
                            User_Model user = new User_Model();
                            user.USER_ID = USER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            // The message is built from the caller's STATUS, so STATUS "Inactive"
                            // yields "User Inactive successfully.". It reports the requested
                            // state, not one read back from the database.
                            obj_res.MESSAGE = "User " + STATUS + " successfully.";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                        else
                        {
                            // The failure echo carries the same id and status as the success one,
                            // so the client tells them apart only by CODE and the "Data not
                            // available" message.
                            User_Model user = new User_Model();
                            user.USER_ID = USER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch also sets data to the empty userlist. Failures here therefore return
                // an empty list, where the insert and update methods leave data unset.
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                // As in the dropdowns, only the stack trace text is returned, not the exception
                // message.
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        public User_Model_List Get_User(string USER_ID, string STATUS)
        {
            List<Response> listresponse = new List<Response>();
            User_Model_List list = new User_Model_List();
            List<User_Model> userlist = new List<User_Model>();
            Response obj_res = new Response();
            User_Model usermodel = new User_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_USER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@type", "GET_USER_LIST");
                        DataCommand.Parameters.AddWithValue("@USER_ID", USER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                User_Model user = new User_Model();
                                // Each column goes through ToString, so ids, flags and dates all
                                // arrive as strings and a NULL cell becomes an empty string.
                                user.USER_ID = DataAdapter.Tables[0].Rows[i]["USER_ID"].ToString();
                                user.NAME = DataAdapter.Tables[0].Rows[i]["NAME"].ToString();
                                user.EMAIL = DataAdapter.Tables[0].Rows[i]["EMAIL"].ToString();
                                user.MOBILE = DataAdapter.Tables[0].Rows[i]["MOBILE"].ToString();
                                user.USERNAME = DataAdapter.Tables[0].Rows[i]["USERNAME"].ToString();
                                user.ROLE_ID = DataAdapter.Tables[0].Rows[i]["ROLE_ID"].ToString();
                                user.STATUS = DataAdapter.Tables[0].Rows[i]["STATUS"].ToString();
                                user.DELETED = DataAdapter.Tables[0].Rows[i]["DELETED"].ToString();
                                userlist.Add(user);
                            }
                            // data is assigned in the success, empty and catch branches alike, so
                            // whenever this method returns, clients get a list, possibly an empty
                            // one.
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            obj_res.MESSAGE = "Data available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                        else
                        {
                            list.data = userlist;
                            // An empty result is reported with the dataconflict code, so callers
                            // cannot treat that code as meaning only a duplicate.
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public dashboard_model_list Get_dashboard(string VENDER_ID, string year,string month)
        {
            List<Response> listresponse = new List<Response>();
            dashboard_model_list list = new dashboard_model_list();
            List<dashboard_model> userlist = new List<dashboard_model>();
            Response obj_res = new Response();
            dashboard_model usermodel = new dashboard_model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_DASHBOARD"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@type", "BUSINESS_COUNT");
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", VENDER_ID);
                        // year and month are strings. Converting them to numbers, and deciding
                        // what an empty value means, is left to the procedure.
                        DataCommand.Parameters.AddWithValue("@year", year);
                        DataCommand.Parameters.AddWithValue("@month", month);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                dashboard_model user = new dashboard_model();
                                // Ten columns are read by name. If the procedure drops or renames
                                // one, the column lookup throws and the whole call returns the
                                // error code with an empty list.
                                user.VENDER_COUNT = DataAdapter.Tables[0].Rows[i]["VENDER_COUNT"].ToString();
                                user.CUSTOMER_COUNT = DataAdapter.Tables[0].Rows[i]["CUSTOMER_COUNT"].ToString();
                                // Decimal and numeric cells are turned into text with the server
                                // thread's current culture, so the decimal separator in these
                                // amounts follows that culture.
                                user.VENDER_AMOUNT = DataAdapter.Tables[0].Rows[i]["VENDER_AMOUNT"].ToString();
                                user.VENDER_AMOUNT_PAID = DataAdapter.Tables[0].Rows[i]["VENDER_AMOUNT_PAID"].ToString();
                                // PENDING_VENDER_AMOUNT and PENDING_AEON_AMOUNT are read as
                                // delivered; this method does not compute them from the amount and
                                // paid columns beside them.
                                user.PENDING_VENDER_AMOUNT = DataAdapter.Tables[0].Rows[i]["PENDING_VENDER_AMOUNT"].ToString();
                                user.AEON_INVOICE_AMT = DataAdapter.Tables[0].Rows[i]["AEON_INVOICE_AMT"].ToString();
                                user.AEON_INVOICE_AMT_PAID = DataAdapter.Tables[0].Rows[i]["AEON_INVOICE_AMT_PAID"].ToString();
                                user.PENDING_AEON_AMOUNT = DataAdapter.Tables[0].Rows[i]["PENDING_AEON_AMOUNT"].ToString();
                                // PROFIT_AMOUNT and PROFIT_AMOUNT_IN_ACCOUNT also come straight
                                // from the procedure, so no figure on this dashboard is derived in
                                // C#.
                                user.PROFIT_AMOUNT = DataAdapter.Tables[0].Rows[i]["PROFIT_AMOUNT"].ToString();
                                user.PROFIT_AMOUNT_IN_ACCOUNT = DataAdapter.Tables[0].Rows[i]["PROFIT_AMOUNT_IN_ACCOUNT"].ToString();
                                userlist.Add(user);
                            }
                            // Every row is mapped, so data holds as many dashboard_model entries
                            // as the procedure returns rows.
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            obj_res.MESSAGE = "Data available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                        else
                        {
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        public User_Model_List Change_Password(User_Model model)
        {
            List<Response> listresponse = new List<Response>();
            User_Model_List list = new User_Model_List();
            List<User_Model> userlist = new List<User_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            using (SqlConnection con = new SqlConnection(Connection))
            {
                using (SqlCommand cmd = new SqlCommand("USP_USER"))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection = con;
                    cmd.Parameters.AddWithValue("@TYPE", "Change_Password");
                    cmd.Parameters.AddWithValue("@USER_ID", model.USER_ID);
                    // Here model.PASSWORD means the current password, whereas in Insert_User the
                    // same property carries the password being set.
                    cmd.Parameters.AddWithValue("@OLD_PASSWORD", model.PASSWORD);
                    cmd.Parameters.AddWithValue("@NEW_PASSWORD", model.NEW_PASSWORD);
                    // Opening before Fill keeps the connection open through the read; it is closed
                    // explicitly right after Fill below.
                    con.Open();
                    DataSet da = new DataSet();
                    using (SqlDataAdapter DataAdapter = new SqlDataAdapter(cmd))
                    {
                        DataAdapter.Fill(da);
                        // The connection is closed before the result is inspected. The DataSet is
                        // already filled, so the checks below need no database access.
                        con.Close();
                        // The flag column is asked for as DATA, where other methods use data; the
                        // case-insensitive fallback of the column lookup lets either spelling
                        // match. No row-count guard precedes Rows[0], so an empty result throws
                        // out of the method.
                        if (da.Tables[0].Rows[0]["DATA"].ToString() == "1")
                        {
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            obj_res.MESSAGE = "Password updated successfully.";
                            listresponse.Add(obj_res);
                            // data is set to the empty userlist in both branches, so this call
                            // never returns user details.
                            list.data = userlist;
                            list.response = listresponse;
                        }
                        else
                        {
                            // Any flag other than "1" is reported as a wrong password, whatever
                            // reason the procedure had for refusing.
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Password incorrect !!";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                    }

                }
            }
            return list;

        }
        public User_Model_List Forgot_Password(User_Model model)
        {
            List<Response> listresponse = new List<Response>();
            User_Model_List list = new User_Model_List();
            List<User_Model> userlist = new List<User_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            using (SqlConnection con = new SqlConnection(Connection))
            {
                using (SqlCommand cmd = new SqlCommand("USP_USER"))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection = con;
                    // Only the username is sent; the procedure decides whether it exists and what
                    // the second result set contains.
                    cmd.Parameters.AddWithValue("@TYPE", "Forgot_Password");
                    cmd.Parameters.AddWithValue("@USERNAME", model.USERNAME);
                    // The connection is opened before the try below, so a failure to connect
                    // leaves the method as an exception rather than as a dataconflict reply.
                    con.Open();
                    DataTable dt = new DataTable();

                    try
                    {
                        using (SqlDataAdapter DataAdapter = new SqlDataAdapter(cmd))
                        {
                            // The DataSet is disposed at the end of this using. By then every
                            // value the mail needs has already been copied into the message.
                            using (DataSet da = new DataSet())
                            {
                                DataAdapter.Fill(da);
                                // Three nested checks each fall back to a dataconflict reply: no
                                // result set, no rows in the first set, or a flag other than "1".
                                if (da.Tables.Count > 0)
                                {
                                    if (da.Tables[0].Rows.Count > 0)
                                    {
                                        if (da.Tables[0].Rows[0]["data"].ToString() == "1")
                                        {
                                            try
                                            {
                                                // The message and SMTP client are created inside the
                                                // inner try, so an unusable host setting or address
                                                // surfaces in the inner catch with its own message.
                                                System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
                                                // The SMTP host is read from the SmtpServer app
                                                // setting, while the port and the SSL choice are
                                                // fixed further down.
                                                System.Net.Mail.SmtpClient SmtpServer = new System.Net.Mail.SmtpClient(System.Web.Configuration.WebConfigurationManager.AppSettings["SmtpServer"]);
                                                mail.From = new System.Net.Mail.MailAddress("no-reply@mailer.example");
                                                // Result set 1 must exist and hold a row with EMAIL,
                                                // F_NAME, PHONE and PASSWORD columns. If the
                                                // procedure returns only the flag table, this line
                                                // throws and the inner catch reports that
                                                // exception's message.
                                                mail.To.Add(da.Tables[1].Rows[0]["EMAIL"].ToString());
                                                mail.Subject = "AEON Password";
                                                // The username line of the body shows the PHONE
                                                // column, not model.USERNAME, so the mail reports
                                                // whatever phone value the procedure returns for the
                                                // account.
                                                mail.Body = "<p>Hello " + da.Tables[1].Rows[0]["F_NAME"].ToString() + " ,</p><p> Below your AEON :</p>" +
                                                "<p>Username : " + da.Tables[1].Rows[0]["PHONE"].ToString().ToString() + "</p>" +
                                                "<p>Password : " + da.Tables[1].Rows[0]["PASSWORD"].ToString().ToString() + "</p>" +
                                                "<p>This is a system generated e-mail and please do not reply. Add no-reply@mailer.example to your white list / safe sender list. Else, your mailbox filter or ISP (Internet Service Provider) may stop you from receiving e-mails.</p>" +
                                                "<p>If you have not changed the password and you have received this e-mail, it may mean that somebody else has changed the password. Please contact no-reply@mailer.example immediately.</p>" +
                                                "<p>&nbsp;</p>" +
                                                "<p><strong>Thank you,</strong></p>" +
                                                "<p>IT Team,</p>" +
                                                "<p><strong>AEON&nbsp;</strong></p>" +
                                                "<p>&nbsp;</p>" +
                                                "<p> This E-Notification was automatically generated.Please do not reply to this mail.</p>";
                                                // IsBodyHtml makes mail clients render the paragraph
                                                // tags above instead of showing them as text.
                                                mail.IsBodyHtml = true;
                                                // With port 587 and EnableSsl, SmtpClient connects
                                                // in plain text and upgrades with STARTTLS before
                                                // authenticating.
                                                SmtpServer.Port = 587;
                                                SmtpServer.Credentials = new System.Net.NetworkCredential("no-reply@mailer.example", "<SMTP_PASSWORD>");
                                                SmtpServer.EnableSsl = true;
                                                // The two using statements dispose the message and
                                                // client after Send, whether it succeeds or throws.
                                                // A throw from Send still reaches the inner catch.
                                                using (mail)
                                                using (SmtpServer)
                                                {
                                                    SmtpServer.Send(mail);
                                                }
                                                // The success reply is set only after Send returns,
                                                // so a success code here means the SMTP server
                                                // accepted the message.
                                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                                obj_res.MESSAGE = "\"Password Send to your registered email.";
                                                listresponse.Add(obj_res);


                                                list.data = userlist;
                                                list.response = listresponse;

                                            }
                                            catch (Exception ex)
                                            {
                                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                                                // Only ex.Message is returned here, unlike the stack
                                                // trace or full text used elsewhere in this class.
                                                obj_res.MESSAGE = ex.Message;
                                                listresponse.Add(obj_res);
                                                list.data = userlist;
                                                list.response = listresponse;
                                            }
                                        }
                                        else
                                        {
                                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                            // A flag other than "1" and an empty first table both
                                            // produce the same "In-valid user id !!" reply, so the
                                            // client cannot tell them apart.
                                            obj_res.MESSAGE = "In-valid user id !!";
                                            listresponse.Add(obj_res);
                                            list.data = userlist;
                                            list.response = listresponse;
                                        }
                                    }
                                    else
                                    {
                                        obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                        obj_res.MESSAGE = "In-valid user id !!";
                                        listresponse.Add(obj_res);
                                        list.data = userlist;
                                        list.response = listresponse;
                                    }
                                }
                                else
                                {
                                    obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                    obj_res.MESSAGE = "Something Went Worng, Please Try again later.";
                                    listresponse.Add(obj_res);
                                    list.data = userlist;
                                    list.response = listresponse;
                                }
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception escaping the nested blocks, such as a failed Fill, is
                        // reported with the dataconflict code and the generic message, without
                        // exception details.
                        obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                        obj_res.MESSAGE = "Something Went Worng, Please Try again later.";
                        listresponse.Add(obj_res);
                        list.data = userlist;
                        list.response = listresponse;
                    }

                }
            }
            return list;

        }
    
        #endregion User_API

        #region VENDER_API
        public VENDER_Model_List Insert_VENDER(VENDER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            VENDER_Model_List list = new VENDER_Model_List();
            List<VENDER_Model> userlist = new List<VENDER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "INSERT_VENDER");

                        DataCommand.Parameters.AddWithValue("@NAME", model.NAME);
                        // SqlCommand binds stored procedure parameters by name, so @CONATCT_PERSON
                        // must be declared with exactly this spelling in the procedure for the
                        // call to succeed.
                        DataCommand.Parameters.AddWithValue("@CONATCT_PERSON", model.CONATCT_PERSON);
                        DataCommand.Parameters.AddWithValue("@MOBILE", model.MOBILE);
                        // The model's CITY property travels as @CITY_ID, so whatever the client
                        // puts in CITY is what the procedure receives as the city id.
                        DataCommand.Parameters.AddWithValue("@CITY_ID", model.CITY);
                        DataCommand.Parameters.AddWithValue("@ADDRESS", model.ADDRESS);
                        // CREATED_BY is taken from the request as given; this method does not work
                        // out the acting user itself.
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", model.CREATED_BY);
                        
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        // The same table-count guard and flag read as in Insert_User apply here.
                        // That includes leaving the response unset when no result set comes back.
                        if (DataAdapter.Tables.Count > 0)
                        {
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                VENDER_Model VENDER_Model = new VENDER_Model();
                                VENDER_Model.NAME = model.NAME;
                                VENDER_Model.CONATCT_PERSON = model.CONATCT_PERSON;
                                VENDER_Model.MOBILE = model.MOBILE;
                                VENDER_Model.CITY = model.CITY;
                                VENDER_Model.ADDRESS = model.ADDRESS;
                            
                                // The echo leaves VENDER_ID unset, because the id the procedure
                                // assigns is never read from the result.
                                userlist.Add(VENDER_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Vender added successfully.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                            else
                            {
                                VENDER_Model VENDER_Model = new VENDER_Model();
                                VENDER_Model.NAME = model.NAME;
                                VENDER_Model.CONATCT_PERSON = model.CONATCT_PERSON;
                                VENDER_Model.MOBILE = model.MOBILE;
                                VENDER_Model.CITY = model.CITY;
                                VENDER_Model.ADDRESS = model.ADDRESS;
                             
                                userlist.Add(VENDER_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Vender already in the system.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public VENDER_Model_List Update_VENDER(VENDER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            VENDER_Model_List list = new VENDER_Model_List();
            List<VENDER_Model> userlist = new List<VENDER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "UPDATE_VENDER");
                     
                        DataCommand.Parameters.AddWithValue("@NAME", model.NAME);
                        DataCommand.Parameters.AddWithValue("@CONATCT_PERSON", model.CONATCT_PERSON);
                        DataCommand.Parameters.AddWithValue("@MOBILE", model.MOBILE);
                        DataCommand.Parameters.AddWithValue("@CITY_ID", model.CITY);
                        DataCommand.Parameters.AddWithValue("@ADDRESS", model.ADDRESS);
                        // STATUS travels with the other fields, so one update call carries both
                        // the edited details and a status value.
                        DataCommand.Parameters.AddWithValue("@STATUS", model.STATUS);
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        // CREATED_BY is sent under its own name on this update. The customer and
                        // transaction updates instead send the acting user as @LASTUPDATED_BY.
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", model.CREATED_BY);
                       
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            // The flag rule is the same as for the insert. With no result set at
                            // all, response stays unset, as in Insert_User.
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                VENDER_Model VENDER_Model = new VENDER_Model();
                                VENDER_Model.NAME = model.NAME;
                                VENDER_Model.CONATCT_PERSON = model.CONATCT_PERSON;
                                VENDER_Model.MOBILE = model.MOBILE;
                                VENDER_Model.CITY = model.CITY;
                                VENDER_Model.ADDRESS = model.ADDRESS;
                                
                                userlist.Add(VENDER_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Vender updated successfully.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                            else
                            {
                                VENDER_Model VENDER_Model = new VENDER_Model();
                                VENDER_Model.NAME = model.NAME;
                                VENDER_Model.CONATCT_PERSON = model.CONATCT_PERSON;
                                VENDER_Model.MOBILE = model.MOBILE;
                                VENDER_Model.CITY = model.CITY;
                                VENDER_Model.ADDRESS = model.ADDRESS;
                               
                                userlist.Add(VENDER_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Something Went Worng, Please Try again later.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        /// <summary>
        /// Deletes or reactivates a vendor through USP_VENDER in the same way Deleted_User treats
        /// users. An exact ACTION "DELETE" runs DELETE_VENDER; anything else runs ACTIVE_VENDER.
        /// </summary>
        public VENDER_Model_List Deleted_VENDER(string VENDER_ID, string STATUS, string ACTION)
        {
            List<Response> listresponse = new List<Response>();
            VENDER_Model_List list = new VENDER_Model_List();
            List<VENDER_Model> userlist = new List<VENDER_Model>();
            Response obj_res = new Response();
            VENDER_Model VENDERModel = new VENDER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        // The comparison is exact and case-sensitive, so "Delete" or "delete" runs
                        // ACTIVE_VENDER.
                        if (ACTION == "DELETE")
                        {
                            DataCommand.Parameters.AddWithValue("@type", "DELETE_VENDER");
                        }
                        else
                        {
                            DataCommand.Parameters.AddWithValue("@type", "ACTIVE_VENDER");
                        }
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        // No guard precedes this read. An empty or missing result set throws into
                        // the catch, which returns the error code with an empty data list.
                        if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                        {
                            VENDER_Model user = new VENDER_Model();
                            user.VENDER_ID = VENDER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            // The message is composed from the caller's STATUS; for STATUS
                            // "Active" it reads "Vender Active successfully.".
                            obj_res.MESSAGE = "Vender " + STATUS + " successfully.";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                        else
                        {
                            VENDER_Model user = new VENDER_Model();
                            user.VENDER_ID = VENDER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public VENDER_Model_List Get_VENDER(string VENDER_ID, string STATUS)
        {
            List<Response> listresponse = new List<Response>();
            VENDER_Model_List list = new VENDER_Model_List();
            List<VENDER_Model> userlist = new List<VENDER_Model>();
            Response obj_res = new Response();
            VENDER_Model VENDERModel = new VENDER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@type", "GET_VENDER_LIST");
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                VENDER_Model user = new VENDER_Model();
                                // Each row's VENDER_ID is carried as text, the same form
                                // Get_Vender_select uses for its dropdown ids.
                                user.VENDER_ID = DataAdapter.Tables[0].Rows[i]["VENDER_ID"].ToString();
                                user.NAME = DataAdapter.Tables[0].Rows[i]["NAME"].ToString();
                                user.CONATCT_PERSON = DataAdapter.Tables[0].Rows[i]["CONATCT_PERSON"].ToString();
                                user.MOBILE = DataAdapter.Tables[0].Rows[i]["MOBILE"].ToString();
                                user.ADDRESS = DataAdapter.Tables[0].Rows[i]["ADDRESS"].ToString();
                                // The result columns and model properties have different names
                                // here. C_VENDER_AMOUNT feeds TOTAL_BUSINESS_GIVEN,
                                // C_VENDER_AMOUNT_PAID feeds TOTAL_BUSINESS_PAID, and
                                // C_VENDER_AMOUNT_PENDING_PAID feeds
                                // TOTAL_PENDING_BUSINESS_AMOUNT.
                                user.TOTAL_BUSINESS_GIVEN = DataAdapter.Tables[0].Rows[i]["C_VENDER_AMOUNT"].ToString();
                                user.TOTAL_BUSINESS_PAID = DataAdapter.Tables[0].Rows[i]["C_VENDER_AMOUNT_PAID"].ToString();
                                user.TOTAL_PENDING_BUSINESS_AMOUNT = DataAdapter.Tables[0].Rows[i]["C_VENDER_AMOUNT_PENDING_PAID"].ToString();
                                // CreateDate is a date cell turned into text with the current
                                // culture's default format, so the string a client gets depends on
                                // the server's culture settings.
                                user.CREATED_ON = DataAdapter.Tables[0].Rows[i]["CreateDate"].ToString();
                                user.CREATED_BY = DataAdapter.Tables[0].Rows[i]["Createby"].ToString();
                                user.STATE = DataAdapter.Tables[0].Rows[i]["STATE"].ToString();
                                user.CITY = DataAdapter.Tables[0].Rows[i]["CITY"].ToString();
                                // Both CITY and CITY_ID are returned. Update_VENDER sends the CITY
                                // property as @CITY_ID, so a client editing this row puts the
                                // CITY_ID value into CITY.
                                user.CITY_ID = DataAdapter.Tables[0].Rows[i]["CITY_ID"].ToString();
                                user.STATUS = DataAdapter.Tables[0].Rows[i]["STATUS"].ToString();
                                user.DELETED = DataAdapter.Tables[0].Rows[i]["DELETED"].ToString();
                                userlist.Add(user);
                            }
                            // An empty list comes back with the dataconflict code, the same rule
                            // as Get_User.
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            obj_res.MESSAGE = "Data available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                        else
                        {
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        #endregion VENDER_API

        #region CUSTOMER_API
        public CUSTOMER_Model_List Insert_CUSTOMER(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_CUSTOMER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "INSERT_CUSTOMER");
                        // VENDER_ID is sent as given; this method does not check it against the
                        // vendor list.
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_NAME", model.CUSTOMER_NAME);
                        DataCommand.Parameters.AddWithValue("@SUB_CUSTOMER_NAME", model.SUB_CUSTOMER_NAME);
                        DataCommand.Parameters.AddWithValue("@SITE_DESCRIPTION", model.SITE_DESCRIPTION);
                        DataCommand.Parameters.AddWithValue("@CONATCT_PERSON", model.CONATCT_PERSON);
                        DataCommand.Parameters.AddWithValue("@MOBILE", model.MOBILE);
                        // CITY travels as @CITY_ID, as in the vendor methods.
                        DataCommand.Parameters.AddWithValue("@CITY_ID", model.CITY);
                        DataCommand.Parameters.AddWithValue("@ADDRESS", model.ADDRESS);
                        // GST, AMOUNT_PAYABLE, SGST, CGST and the TDS figure are sent exactly as
                        // the client computed them; this method does no tax arithmetic.
                        DataCommand.Parameters.AddWithValue("@GST", model.GST);
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAYABLE", model.AMOUNT_PAYABLE);
                        DataCommand.Parameters.AddWithValue("@SGST", model.SGST);
                        DataCommand.Parameters.AddWithValue("@CGST", model.CGST);
                        DataCommand.Parameters.AddWithValue("@VENDER_AMOUNT", model.VENDER_AMOUNT);
                        DataCommand.Parameters.AddWithValue("@VENDER_AMOUNT_PAID", model.VENDER_AMOUNT_PAID);
                        DataCommand.Parameters.AddWithValue("@AEON_INVOICE_AMT_TDS", model.AEON_INVOICE_AMT_TDS);
                        // CREATED_BY is the last parameter added on every call. The parameters
                        // after it depend on how much has been paid.
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", model.CREATED_BY);
                        // Vender Amount
                        if (string.IsNullOrEmpty(model.VENDER_AMOUNT_PAID) || model.VENDER_AMOUNT_PAID.ToString() == "0")
                        {
                            // UNPAID is chosen when the paid text is null, empty or exactly "0".
                            // Text such as "0.00" is not caught here and goes on to the numeric
                            // test.
                            DataCommand.Parameters.AddWithValue("@VEDER_PAYMENT_STATUS", "UNPAID");
                        }
                        else if (float.Parse(model.VENDER_AMOUNT_PAID, System.Globalization.CultureInfo.InvariantCulture.NumberFormat) >= float.Parse(model.VENDER_AMOUNT, System.Globalization.CultureInfo.InvariantCulture.NumberFormat))
                        {
                            // Both strings are parsed with the invariant culture, so a dot is the
                            // decimal mark and a comma is read as a thousands separator. With
                            // VENDER_AMOUNT "1000", a paid value of "1000" or "1200" gives PAID
                            // and "400" gives PARTIALLY PAID. A null or non-numeric VENDER_AMOUNT
                            // makes float.Parse throw, and the catch returns the error code before
                            // the procedure runs.
                            DataCommand.Parameters.AddWithValue("@VEDER_PAYMENT_STATUS", "PAID");
                            // Payment mode, contractor invoice number and remarks are added only
                            // when something has been paid, so an UNPAID record gets none of these
                            // three parameters.
                            DataCommand.Parameters.AddWithValue("@VENDER_MODE_OF_PAYMENT", model.MODE_OF_PAYMENT);
                            DataCommand.Parameters.AddWithValue("@CONTRACTOR_INVOICE_NO", model.CONTRACTOR_INVOICE_NO);
                            DataCommand.Parameters.AddWithValue("@REMARKS", model.REMARKS);
                        }
                        else
                        {
                            // Any paid amount below the total lands here, including a negative one
                            // or "0.00" against a positive total. The extra parameters match those
                            // of the PAID branch.
                            DataCommand.Parameters.AddWithValue("@VEDER_PAYMENT_STATUS", "PARTIALLY PAID");
                            DataCommand.Parameters.AddWithValue("@VENDER_MODE_OF_PAYMENT", model.MODE_OF_PAYMENT);
                            DataCommand.Parameters.AddWithValue("@CONTRACTOR_INVOICE_NO", model.CONTRACTOR_INVOICE_NO);
                            DataCommand.Parameters.AddWithValue("@REMARKS", model.REMARKS);
                        }

                        //Aeon Amount
                        DataCommand.Parameters.AddWithValue("@AEON_INVOICE_AMT", model.AEON_INVOICE_AMT);
                        // The invoice amount and its paid amount are both added before their
                        // status is worked out, so they are sent whichever status branch runs.
                        DataCommand.Parameters.AddWithValue("@AEON_INVOICE_AMT_PAID", model.AEON_INVOICE_AMT_PAID);
                        if (string.IsNullOrEmpty(model.AEON_INVOICE_AMT_PAID) || model.AEON_INVOICE_AMT_PAID.ToString() == "0")
                        {
                            // The same zero-or-empty rule applies as for the vendor status: null,
                            // empty or exactly "0" gives UNPAID, and no invoice details are added.
                            DataCommand.Parameters.AddWithValue("@CUSTOMER_PAYMENT_STATUS", "UNPAID");
                        }
                        else if (float.Parse(model.AEON_INVOICE_AMT_PAID, System.Globalization.CultureInfo.InvariantCulture.NumberFormat) >= float.Parse(model.AEON_INVOICE_AMT, System.Globalization.CultureInfo.InvariantCulture.NumberFormat))
                        {
                            // For PAID and PARTIALLY PAID, remarks, payment mode, invoice number
                            // and invoice date are added. AEON_INVOICE_DATE is sent as whatever
                            // string the client supplied.
                            DataCommand.Parameters.AddWithValue("@CUSTOMER_PAYMENT_STATUS", "PAID");
                            DataCommand.Parameters.AddWithValue("@AEON_REMARKS", model.AEON_REMARKS);
                            DataCommand.Parameters.AddWithValue("@AEON_MODE_OF_PAYMENT", model.AEON_MODE_OF_PAYMENT);
                            DataCommand.Parameters.AddWithValue("@AEON_INVOICE_NO", model.AEON_INVOICE_NO);
                            DataCommand.Parameters.AddWithValue("@AEON_INVOICE_DATE", model.AEON_INVOICE_DATE);
                        }
                        else
                        {
                            DataCommand.Parameters.AddWithValue("@CUSTOMER_PAYMENT_STATUS", "PARTIALLY PAID");
                            DataCommand.Parameters.AddWithValue("@AEON_REMARKS", model.AEON_REMARKS);
                            DataCommand.Parameters.AddWithValue("@AEON_MODE_OF_PAYMENT", model.AEON_MODE_OF_PAYMENT);
                            DataCommand.Parameters.AddWithValue("@AEON_INVOICE_NO", model.AEON_INVOICE_NO);
                            DataCommand.Parameters.AddWithValue("@AEON_INVOICE_DATE", model.AEON_INVOICE_DATE);
                        }
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        // By the time the connection opens, every parameter is in place, so the
                        // status choice above is made entirely in memory.
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model CUSTOMER_Model = new CUSTOMER_Model();
                                CUSTOMER_Model.VENDER_ID = model.VENDER_ID;
                                // The new CUSTOMER_ID is read from the same first row as the flag,
                                // so the procedure has to return both columns together. A missing
                                // CUSTOMER_ID column throws, and the catch reports an error even
                                // though the insert may already have run.
                                CUSTOMER_Model.CUSTOMER_ID = DataAdapter.Tables[0].Rows[0]["CUSTOMER_ID"].ToString();
                                CUSTOMER_Model.CUSTOMER_NAME = model.CUSTOMER_NAME;
                                CUSTOMER_Model.SUB_CUSTOMER_NAME = model.SUB_CUSTOMER_NAME;
                                CUSTOMER_Model.MOBILE = model.MOBILE;
                                CUSTOMER_Model.CITY = model.CITY;
                                CUSTOMER_Model.ADDRESS = model.ADDRESS;
                               
                                userlist.Add(CUSTOMER_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Customer added successfully.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                            else
                            {
                                // The conflict echo omits the ids and the sub-customer name but
                                // includes the contact person, the reverse of the success echo.
                                CUSTOMER_Model CUSTOMER_Model = new CUSTOMER_Model();
                                CUSTOMER_Model.CUSTOMER_NAME = model.CUSTOMER_NAME;
                                CUSTOMER_Model.CONATCT_PERSON = model.CONATCT_PERSON;
                                CUSTOMER_Model.MOBILE = model.MOBILE;
                                CUSTOMER_Model.CITY = model.CITY;
                                CUSTOMER_Model.ADDRESS = model.ADDRESS;
                               
                                userlist.Add(CUSTOMER_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Customer already in the system.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Update_CUSTOMER(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_CUSTOMER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "UPDATE_CUSTOMER");
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", model.CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_NAME", model.CUSTOMER_NAME);
                        DataCommand.Parameters.AddWithValue("@SUB_CUSTOMER_NAME", model.SUB_CUSTOMER_NAME);
                        DataCommand.Parameters.AddWithValue("@SITE_DESCRIPTION", model.SITE_DESCRIPTION);
                        DataCommand.Parameters.AddWithValue("@CONATCT_PERSON", model.CONATCT_PERSON);
                        DataCommand.Parameters.AddWithValue("@MOBILE", model.MOBILE);
                        DataCommand.Parameters.AddWithValue("@CITY_ID", model.CITY);
                        DataCommand.Parameters.AddWithValue("@ADDRESS", model.ADDRESS);
                        // AEON_INVOICE_AMT can change here, but no CUSTOMER_PAYMENT_STATUS is
                        // derived for the new amount as Insert_CUSTOMER does.
                        DataCommand.Parameters.AddWithValue("@AEON_INVOICE_AMT_TDS", model.AEON_INVOICE_AMT_TDS);
                        DataCommand.Parameters.AddWithValue("@AEON_INVOICE_AMT", model.AEON_INVOICE_AMT);
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            // The flag rule is the same as for the insert. As in Insert_CUSTOMER,
                            // the failure echo drops SUB_CUSTOMER_NAME and adds CONATCT_PERSON.
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model CUSTOMER_Model = new CUSTOMER_Model();
                                CUSTOMER_Model.CUSTOMER_NAME = model.CUSTOMER_NAME;
                                CUSTOMER_Model.SUB_CUSTOMER_NAME = model.SUB_CUSTOMER_NAME;
                                CUSTOMER_Model.MOBILE = model.MOBILE;
                                CUSTOMER_Model.CITY = model.CITY;
                                CUSTOMER_Model.ADDRESS = model.ADDRESS;
                                userlist.Add(CUSTOMER_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Customer updated successfully.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                            else
                            {
                                CUSTOMER_Model CUSTOMER_Model = new CUSTOMER_Model();
                                CUSTOMER_Model.CUSTOMER_NAME = model.CUSTOMER_NAME;
                                CUSTOMER_Model.CONATCT_PERSON = model.CONATCT_PERSON;
                                CUSTOMER_Model.MOBILE = model.MOBILE;
                                CUSTOMER_Model.CITY = model.CITY;
                                CUSTOMER_Model.ADDRESS = model.ADDRESS;
                                userlist.Add(CUSTOMER_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Something Went Worng, Please Try again later.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        public CUSTOMER_Model_List Update_Vender_adjust(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_CUSTOMER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        // The selector is passed as text, so its VENDOR spelling, unlike VENDER
                        // elsewhere in this class, is exactly what the procedure receives.
                        DataCommand.Parameters.AddWithValue("@TYPE", "UPDATE_VENDOR_ADJUSTMENT");

                        DataCommand.Parameters.AddWithValue("@VENDER_ADJUST_REMARK", model.VENDER_ADJUST_REMARK);
                        // The adjustment amount is passed as the client's string. Any sign
                        // convention or limit on it is left to the procedure.
                        DataCommand.Parameters.AddWithValue("@VENDER_ADJUST_AMOUNT", model.VENDER_ADJUST_AMOUNT);
                        // The acting user arrives in the model's CREATED_BY but is sent as
                        // @LASTUPDATED_BY, and the echo copies it back into CREATED_BY.
                        DataCommand.Parameters.AddWithValue("@LASTUPDATED_BY", model.CREATED_BY);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", model.CUSTOMER_ID);
                        
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model CUSTOMER_Model = new CUSTOMER_Model();
                                CUSTOMER_Model.VENDER_ADJUST_AMOUNT = model.VENDER_ADJUST_AMOUNT;
                                CUSTOMER_Model.VENDER_ADJUST_REMARK = model.VENDER_ADJUST_REMARK;
                                CUSTOMER_Model.CREATED_BY = model.CREATED_BY;
                                CUSTOMER_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                               
                                userlist.Add(CUSTOMER_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Vendor Transaction adjust successfully.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                            else
                            {
                                CUSTOMER_Model CUSTOMER_Model = new CUSTOMER_Model();
                                CUSTOMER_Model.VENDER_ADJUST_AMOUNT = model.VENDER_ADJUST_AMOUNT;
                                CUSTOMER_Model.VENDER_ADJUST_REMARK = model.VENDER_ADJUST_REMARK;
                                CUSTOMER_Model.CREATED_BY = model.CREATED_BY;
                                CUSTOMER_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                userlist.Add(CUSTOMER_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Something Went Worng, Please Try again later.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        /// <summary>
        /// Deletes or reactivates a customer record through USP_CUSTOMER. An exact ACTION "DELETE"
        /// runs DELETE_CUSTOMER and any other value runs ACTIVE_CUSTOMER. The success message is
        /// composed as "Vender " + STATUS + " successfully.", the same wording as the vendor
        /// method.
        /// </summary>
        public CUSTOMER_Model_List Deleted_CUSTOMER(string CUSTOMER_ID, string STATUS, string ACTION)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            CUSTOMER_Model CUSTOMERModel = new CUSTOMER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_CUSTOMER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        // The comparison is ordinal and case-sensitive, so only the exact text
                        // DELETE removes the record.
                        if (ACTION == "DELETE")
                        {
                            DataCommand.Parameters.AddWithValue("@type", "DELETE_CUSTOMER");
                        }
                        else
                        {
                            DataCommand.Parameters.AddWithValue("@type", "ACTIVE_CUSTOMER");
                        }
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        // No guard precedes Rows[0]. An empty or missing result set ends in the
                        // catch, which returns an empty data list.
                        if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                        {
                            CUSTOMER_Model user = new CUSTOMER_Model();
                            user.CUSTOMER_ID = CUSTOMER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            obj_res.MESSAGE = "Vender " + STATUS + " successfully.";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                        else
                        {
                            CUSTOMER_Model user = new CUSTOMER_Model();
                            user.CUSTOMER_ID = CUSTOMER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Get_CUSTOMER(string CUSTOMER_ID, string STATUS)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            CUSTOMER_Model CUSTOMERModel = new CUSTOMER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_CUSTOMER"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@type", "GET_CUSTOMER_LIST");
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                CUSTOMER_Model user = new CUSTOMER_Model();
                                // CreateDate and Createby keep the mixed case of the result
                                // columns, while the transaction, bill and settle lists read
                                // CREATEDON and CREATEDBY.
                                user.CREATED_ON = DataAdapter.Tables[0].Rows[i]["CreateDate"].ToString();
                                user.CREATED_BY = DataAdapter.Tables[0].Rows[i]["Createby"].ToString();
                                user.CUSTOMER_ID = DataAdapter.Tables[0].Rows[i]["CUSTOMER_ID"].ToString();
                                user.CUSTOMER_NAME = DataAdapter.Tables[0].Rows[i]["CUSTOMER_NAME"].ToString();
                                user.SUB_CUSTOMER_NAME = DataAdapter.Tables[0].Rows[i]["SUB_CUSTOMER_NAME"].ToString();
                                user.SITE_DESCRIPTION = DataAdapter.Tables[0].Rows[i]["SITE_DESCRIPTION"].ToString();
                                user.CONATCT_PERSON = DataAdapter.Tables[0].Rows[i]["CONATCT_PERSON"].ToString();
                                user.MOBILE = DataAdapter.Tables[0].Rows[i]["MOBILE"].ToString();
                                user.ADDRESS = DataAdapter.Tables[0].Rows[i]["ADDRESS"].ToString();
                                user.GST = DataAdapter.Tables[0].Rows[i]["GST"].ToString();
                                user.AMOUNT_PAYABLE = DataAdapter.Tables[0].Rows[i]["AMOUNT_PAYABLE"].ToString();
                                user.SGST = DataAdapter.Tables[0].Rows[i]["SGST"].ToString();
                                user.CGST = DataAdapter.Tables[0].Rows[i]["CGST"].ToString();
                                user.VENDER_AMOUNT = DataAdapter.Tables[0].Rows[i]["VENDER_AMOUNT"].ToString();
                                user.VENDER_AMOUNT_PAID = DataAdapter.Tables[0].Rows[i]["VENDER_AMOUNT_PAID"].ToString();
                                user.AEON_INVOICE_AMT = DataAdapter.Tables[0].Rows[i]["AEON_INVOICE_AMT"].ToString();
                                user.AEON_INVOICE_AMT_TDS = DataAdapter.Tables[0].Rows[i]["AEON_INVOICE_AMT_TDS"].ToString();
                                user.AEON_INVOICE_AMT_PAID = DataAdapter.Tables[0].Rows[i]["AEON_INVOICE_AMT_PAID"].ToString();
                                // These two path columns hold whatever the procedure stored. The
                                // upload methods below send either ReadImageFrom plus folder and
                                // file name, or an empty string when the file was rejected.
                                user.AEON_INVOICE_PATH = DataAdapter.Tables[0].Rows[i]["AEON_INVOICE_PATH"].ToString();
                                user.VENDER_INVOICE_PATH = DataAdapter.Tables[0].Rows[i]["VENDER_INVOICE_PATH"].ToString();
                                // Insert_CUSTOMER sends one of UNPAID, PAID or PARTIALLY PAID
                                // under this spelling; any later change to it is made by the
                                // procedure.
                                user.VEDER_PAYMENT_STATUS = DataAdapter.Tables[0].Rows[i]["VEDER_PAYMENT_STATUS"].ToString();
                                user.CUSTOMER_PAYMENT_STATUS = DataAdapter.Tables[0].Rows[i]["CUSTOMER_PAYMENT_STATUS"].ToString();
                                user.CITY = DataAdapter.Tables[0].Rows[i]["CITY"].ToString();
                                user.STATUS = DataAdapter.Tables[0].Rows[i]["STATUS"].ToString();
                                user.DELETED = DataAdapter.Tables[0].Rows[i]["DELETED"].ToString();
                                // The vendor name arrives in a lower-case vender_name column, and
                                // the case-insensitive column lookup would find it under either
                                // spelling.
                                user.VENDER_NAME = DataAdapter.Tables[0].Rows[i]["vender_name"].ToString();
                                user.STATE = DataAdapter.Tables[0].Rows[i]["STATE"].ToString();
                                user.CITY = DataAdapter.Tables[0].Rows[i]["CITY"].ToString();
                                // CITY_ID comes back beside the city name. Update_CUSTOMER sends
                                // the CITY property as @CITY_ID, so a client editing this row puts
                                // the id value there.
                                user.CITY_ID = DataAdapter.Tables[0].Rows[i]["CITY_ID"].ToString();
                                // VENDER_ADJUST_AMOUNT and VENDER_ADJUST_REMARK use the same names
                                // as the parameters Update_Vender_adjust sends.
                                user.VENDER_ADJUST_AMOUNT = DataAdapter.Tables[0].Rows[i]["VENDER_ADJUST_AMOUNT"].ToString();
                                user.VENDER_ADJUST_REMARK = DataAdapter.Tables[0].Rows[i]["VENDER_ADJUST_REMARK"].ToString();
                                userlist.Add(user);
                            }
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            obj_res.MESSAGE = "Data available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                        else
                        {
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        #endregion CUSTOMER_API

        #region CUSTOMER_TRANSACTION_API
        public CUSTOMER_Model_List Insert_CUSTOMER_TRANSACTION(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_CUSTOMER_TRANSACTION"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "INSERT_CUSTOMER_TRANSACTION");
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", model.CUSTOMER_ID);
                        // AEON_INVOICE_AMT_PAID becomes @AMOUNT_PAID and AEON_MODE_OF_PAYMENT
                        // becomes @MODE_OF_PAYMENT, so a client must fill the AEON_* properties,
                        // not AMOUNT_PAID or MODE_OF_PAYMENT.
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAID", model.AEON_INVOICE_AMT_PAID);
                        DataCommand.Parameters.AddWithValue("@MODE_OF_PAYMENT", model.AEON_MODE_OF_PAYMENT);
                        DataCommand.Parameters.AddWithValue("@AEON_INVOICE_NO", model.AEON_INVOICE_NO);
                        DataCommand.Parameters.AddWithValue("@AEON_INVOICE_DATE", model.AEON_INVOICE_DATE);
                        // STATUS and REMARKS are taken from the request as sent. No status is
                        // derived here, unlike in Insert_CUSTOMER.
                        DataCommand.Parameters.AddWithValue("@STATUS", model.STATUS);
                        DataCommand.Parameters.AddWithValue("@REMARKS", model.REMARKS);
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", model.CREATED_BY);
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            // The flag rule is the same as for the other inserts. No generated
                            // transaction id is read back, so the echo has none.
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model CUSTOMER_TRANSACTION_Model = new CUSTOMER_Model();
                                CUSTOMER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                CUSTOMER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                CUSTOMER_TRANSACTION_Model.AEON_INVOICE_AMT_PAID = model.AEON_INVOICE_AMT_PAID;
                                CUSTOMER_TRANSACTION_Model.AEON_MODE_OF_PAYMENT = model.AEON_MODE_OF_PAYMENT;
                                CUSTOMER_TRANSACTION_Model.AEON_INVOICE_NO = model.AEON_INVOICE_NO;
                        	    userlist.Add(CUSTOMER_TRANSACTION_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "CUSTOMER added successfully.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                            else
                            {
                                CUSTOMER_Model CUSTOMER_TRANSACTION_Model = new CUSTOMER_Model();
                                CUSTOMER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                CUSTOMER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                CUSTOMER_TRANSACTION_Model.AEON_INVOICE_AMT_PAID = model.AEON_INVOICE_AMT_PAID;
                                CUSTOMER_TRANSACTION_Model.AEON_MODE_OF_PAYMENT = model.AEON_MODE_OF_PAYMENT;
                                CUSTOMER_TRANSACTION_Model.AEON_INVOICE_NO = model.AEON_INVOICE_NO;                                userlist.Add(CUSTOMER_TRANSACTION_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "CUSTOMER already in the system.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Update_CUSTOMER_TRANSACTION(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_CUSTOMER_TRANSACTION"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "UPDATE_CUSTOMER_TRANSACTION");
                        // CUSTOMER_TRANSACTION_ID picks the row. It is a separate property from
                        // CUSTOMER_ID, which is sent as well.
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_TRANSACTION_ID", model.CUSTOMER_TRANSACTION_ID);
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", model.CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAID", model.AEON_INVOICE_AMT_PAID);
                        DataCommand.Parameters.AddWithValue("@MODE_OF_PAYMENT", model.AEON_MODE_OF_PAYMENT);
                        DataCommand.Parameters.AddWithValue("@AEON_INVOICE_NO", model.AEON_INVOICE_NO);
                        DataCommand.Parameters.AddWithValue("@AEON_INVOICE_DATE", model.AEON_INVOICE_DATE);
                        DataCommand.Parameters.AddWithValue("@STATUS", model.STATUS);
                        DataCommand.Parameters.AddWithValue("@REMARKS", model.REMARKS);
                        // The acting user is read from CREATED_BY but reaches the procedure as the
                        // last-updated user.
                        DataCommand.Parameters.AddWithValue("@LASTUPDATED_BY", model.CREATED_BY);

                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model CUSTOMER_TRANSACTION_Model = new CUSTOMER_Model();
                                CUSTOMER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                CUSTOMER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                CUSTOMER_TRANSACTION_Model.AEON_INVOICE_AMT_PAID = model.AEON_INVOICE_AMT_PAID;
                                CUSTOMER_TRANSACTION_Model.AEON_MODE_OF_PAYMENT = model.AEON_MODE_OF_PAYMENT;
                                CUSTOMER_TRANSACTION_Model.AEON_INVOICE_NO = model.AEON_INVOICE_NO;
                                userlist.Add(CUSTOMER_TRANSACTION_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Customer updated successfully.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                            else
                            {
                                CUSTOMER_Model CUSTOMER_TRANSACTION_Model = new CUSTOMER_Model();
                                CUSTOMER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                CUSTOMER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                CUSTOMER_TRANSACTION_Model.AEON_INVOICE_AMT_PAID = model.AEON_INVOICE_AMT_PAID;
                                CUSTOMER_TRANSACTION_Model.AEON_MODE_OF_PAYMENT = model.AEON_MODE_OF_PAYMENT;
                                CUSTOMER_TRANSACTION_Model.AEON_INVOICE_NO = model.AEON_INVOICE_NO;
                                userlist.Add(CUSTOMER_TRANSACTION_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Something Went Worng, Please Try again later.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Deleted_CUSTOMER_TRANSACTION(string CUSTOMER_ID, string STATUS, string ACTION,string CREATED_BY, string AMOUNT_PAID)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            CUSTOMER_Model CUSTOMERModel = new CUSTOMER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_CUSTOMER_TRANSACTION"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        if (ACTION == "DELETE")
                        {
                            DataCommand.Parameters.AddWithValue("@type", "DELETE_CUSTOMER_TRANSACTION");
                        }
                        else
                        {
                            // Any ACTION other than exactly DELETE runs
                            // UPDATE_CUSTOMER_TRANSACTION_STATUS, and STATUS then carries the new
                            // state.
                            DataCommand.Parameters.AddWithValue("@type", "UPDATE_CUSTOMER_TRANSACTION_STATUS");
                        }
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_TRANSACTION_ID", CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        DataCommand.Parameters.AddWithValue("@LASTUPDATED_BY", CREATED_BY);
                        // AMOUNT_PAID is sent on both actions as the caller passed it; the method
                        // does not look up the stored amount itself.
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAID", AMOUNT_PAID);
                       
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        // No guard precedes this read. A missing result set or empty first table
                        // ends in the catch with an empty data list.
                        if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                        {
                            CUSTOMER_Model user = new CUSTOMER_Model();
                            user.CUSTOMER_TRANSACTION_ID = CUSTOMER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            // For STATUS "Deleted" the message reads "CUSTOMER Deleted
                            // successfully.".
                            obj_res.MESSAGE = "CUSTOMER " + STATUS + " successfully.";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                        else
                        {
                            CUSTOMER_Model user = new CUSTOMER_Model();
                            user.CUSTOMER_TRANSACTION_ID = CUSTOMER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Get_CUSTOMER_TRANSACTION(string CUSTOMER_ID, string VENDER_ID, string STATUS)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            CUSTOMER_Model CUSTOMERModel = new CUSTOMER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_CUSTOMER_TRANSACTION"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@type", "GET_CUSTOMER_TRANSACTION_LIST");
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                CUSTOMER_Model user = new CUSTOMER_Model();
                                user.CUSTOMER_TRANSACTION_ID = DataAdapter.Tables[0].Rows[i]["CUSTOMER_TRANSACTION_ID"].ToString();
                                user.CUSTOMER_ID = DataAdapter.Tables[0].Rows[i]["CUSTOMER_ID"].ToString();
                                user.VENDER_ID = DataAdapter.Tables[0].Rows[i]["VENDER_ID"].ToString();
                                user.AEON_INVOICE_AMT_PAID = DataAdapter.Tables[0].Rows[i]["AMOUNT_PAID"].ToString();
                                // On read, the payment mode lands in MODE_OF_PAYMENT, though the
                                // insert and update take it from AEON_MODE_OF_PAYMENT. A client
                                // editing a listed row has to move the value across.
                                user.MODE_OF_PAYMENT = DataAdapter.Tables[0].Rows[i]["MODE_OF_PAYMENT"].ToString();
                                user.REMARKS = DataAdapter.Tables[0].Rows[i]["REMARKS"].ToString();
                                user.STATUS = DataAdapter.Tables[0].Rows[i]["STATUS"].ToString();
                                user.AEON_INVOICE_NO = DataAdapter.Tables[0].Rows[i]["AEON_INVOICE_NO"].ToString();
                                // AEON_INVOICE_DATE comes back as the cell's text. A date column
                                // renders in the server culture's format, not necessarily the form
                                // the client originally sent.
                                user.AEON_INVOICE_DATE = DataAdapter.Tables[0].Rows[i]["AEON_INVOICE_DATE"].ToString();
                                user.CREATED_ON = DataAdapter.Tables[0].Rows[i]["CREATEDON"].ToString();
                                user.CREATED_BY = DataAdapter.Tables[0].Rows[i]["CREATEDBY"].ToString();
                                user.CUSTOMER_NAME = DataAdapter.Tables[0].Rows[i]["CUSTOMER_NAME"].ToString();
                                user.VENDER_NAME = DataAdapter.Tables[0].Rows[i]["NAME"].ToString();
                                userlist.Add(user);
                            }
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            obj_res.MESSAGE = "Data available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                        else
                        {
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        #endregion CUSTOMER_TRNSACTION_API

        #region VENDER_TRANSACTION_API
        public CUSTOMER_Model_List Insert_VENDER_TRANSACTION(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_TRANSACTION"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "INSERT_VENDER_TRANSACTION");
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", model.CUSTOMER_ID);
                        // The vendor paid amount travels under the generic @AMOUNT_PAID name, the
                        // same parameter name the customer transaction procedure uses for its own
                        // amount.
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAID", model.VENDER_AMOUNT_PAID);
                        DataCommand.Parameters.AddWithValue("@MODE_OF_PAYMENT", model.MODE_OF_PAYMENT);
                        // CONTRACTOR_INVOICE_NO is sent on every insert, unlike Insert_CUSTOMER,
                        // which adds it only when something has been paid.
                        DataCommand.Parameters.AddWithValue("@CONTRACTOR_INVOICE_NO", model.CONTRACTOR_INVOICE_NO);
                        DataCommand.Parameters.AddWithValue("@STATUS", model.STATUS);
                        DataCommand.Parameters.AddWithValue("@REMARKS", model.REMARKS);
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", model.CREATED_BY);
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            // The flag rule is the same as for the other inserts. With no result
                            // set, response stays unset.
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                VENDER_TRANSACTION_Model.VENDER_AMOUNT_PAID = model.VENDER_AMOUNT_PAID;
                                VENDER_TRANSACTION_Model.MODE_OF_PAYMENT = model.MODE_OF_PAYMENT;
                                VENDER_TRANSACTION_Model.CONTRACTOR_INVOICE_NO = model.CONTRACTOR_INVOICE_NO;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "CUSTOMER added successfully.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                            else
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                VENDER_TRANSACTION_Model.VENDER_AMOUNT_PAID = model.VENDER_AMOUNT_PAID;
                                VENDER_TRANSACTION_Model.MODE_OF_PAYMENT = model.MODE_OF_PAYMENT;
                                VENDER_TRANSACTION_Model.CONTRACTOR_INVOICE_NO = model.CONTRACTOR_INVOICE_NO;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "CUSTOMER already in the system.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Update_VENDER_TRANSACTION(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_TRANSACTION"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "UPDATE_VENDER_TRANSACTION");
                        // The row is chosen by VENDER_TRANSACTION_ID, while Get_VENDER_TRANSACTION
                        // returns that key in CUSTOMER_TRANSACTION_ID, so a client must copy it
                        // across before calling here.
                        DataCommand.Parameters.AddWithValue("@VENDER_TRANSACTION_ID", model.VENDER_TRANSACTION_ID);
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", model.CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAID", model.VENDER_AMOUNT_PAID);
                        DataCommand.Parameters.AddWithValue("@MODE_OF_PAYMENT", model.MODE_OF_PAYMENT);
                        DataCommand.Parameters.AddWithValue("@CONTRACTOR_INVOICE_NO", model.CONTRACTOR_INVOICE_NO);
                        DataCommand.Parameters.AddWithValue("@STATUS", model.STATUS);
                        DataCommand.Parameters.AddWithValue("@REMARKS", model.REMARKS);
                        DataCommand.Parameters.AddWithValue("@LASTUPDATED_BY", model.CREATED_BY);

                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                VENDER_TRANSACTION_Model.VENDER_AMOUNT_PAID = model.VENDER_AMOUNT_PAID;
                                VENDER_TRANSACTION_Model.MODE_OF_PAYMENT = model.MODE_OF_PAYMENT;
                                VENDER_TRANSACTION_Model.CONTRACTOR_INVOICE_NO = model.CONTRACTOR_INVOICE_NO;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Customer updated successfully.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                            else
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                VENDER_TRANSACTION_Model.VENDER_AMOUNT_PAID = model.VENDER_AMOUNT_PAID;
                                VENDER_TRANSACTION_Model.MODE_OF_PAYMENT = model.MODE_OF_PAYMENT;
                                VENDER_TRANSACTION_Model.CONTRACTOR_INVOICE_NO = model.CONTRACTOR_INVOICE_NO;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Something Went Worng, Please Try again later.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Deleted_VENDER_TRANSACTION(string CUSTOMER_ID, string STATUS, string ACTION, string CREATED_BY, string AMOUNT_PAID)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            CUSTOMER_Model CUSTOMERModel = new CUSTOMER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_TRANSACTION"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        if (ACTION == "DELETE")
                        {
                            DataCommand.Parameters.AddWithValue("@type", "DELETE_VENDER_TRANSACTION");
                        }
                        else
                        {
                            // Anything but exactly DELETE runs UPDATE_VENDER_TRANSACTION_STATUS
                            // with the given STATUS.
                            DataCommand.Parameters.AddWithValue("@type", "UPDATE_VENDER_TRANSACTION_STATUS");
                        }
                        DataCommand.Parameters.AddWithValue("@VENDER_TRANSACTION_ID", CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        DataCommand.Parameters.AddWithValue("@LASTUPDATED_BY", CREATED_BY);
                        // AMOUNT_PAID is forwarded unchanged on both actions, as in the customer
                        // transaction delete.
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAID", AMOUNT_PAID);

                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        // No guard precedes Rows[0]. An empty or missing result set lands in the
                        // catch with an empty data list.
                        if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                        {
                            CUSTOMER_Model user = new CUSTOMER_Model();
                            user.CUSTOMER_TRANSACTION_ID = CUSTOMER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            // For STATUS "Deleted" the message reads "CUSTOMER Deleted
                            // successfully.".
                            obj_res.MESSAGE = "CUSTOMER " + STATUS + " successfully.";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                        else
                        {
                            CUSTOMER_Model user = new CUSTOMER_Model();
                            user.CUSTOMER_TRANSACTION_ID = CUSTOMER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        /// <summary>
        /// Lists vendor transactions filtered by CUSTOMER_ID, VENDER_ID and STATUS. The
        /// VENDER_TRANSACTION_ID column is stored in CUSTOMER_TRANSACTION_ID, so clients read the
        /// vendor transaction key from that property, the same one Deleted_VENDER_TRANSACTION
        /// echoes.
        /// </summary>
        public CUSTOMER_Model_List Get_VENDER_TRANSACTION(string CUSTOMER_ID, string VENDER_ID, string STATUS)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            CUSTOMER_Model CUSTOMERModel = new CUSTOMER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_TRANSACTION"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@type", "GET_VENDER_TRANSACTION_LIST");
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                CUSTOMER_Model user = new CUSTOMER_Model();
                                user.CUSTOMER_TRANSACTION_ID = DataAdapter.Tables[0].Rows[i]["VENDER_TRANSACTION_ID"].ToString();
                                user.CUSTOMER_ID = DataAdapter.Tables[0].Rows[i]["CUSTOMER_ID"].ToString();
                                user.VENDER_ID = DataAdapter.Tables[0].Rows[i]["VENDER_ID"].ToString();
                                // AMOUNT_PAID fills VENDER_AMOUNT_PAID, the property the vendor
                                // transaction insert and update send as @AMOUNT_PAID, so this
                                // field needs no remapping when a listed row is posted back.
                                user.VENDER_AMOUNT_PAID = DataAdapter.Tables[0].Rows[i]["AMOUNT_PAID"].ToString();
                                user.MODE_OF_PAYMENT = DataAdapter.Tables[0].Rows[i]["MODE_OF_PAYMENT"].ToString();
                                user.REMARKS = DataAdapter.Tables[0].Rows[i]["REMARKS"].ToString();
                                user.STATUS = DataAdapter.Tables[0].Rows[i]["STATUS"].ToString();
                                user.CONTRACTOR_INVOICE_NO = DataAdapter.Tables[0].Rows[i]["CONTRACTOR_INVOICE_NO"].ToString();
                                user.CREATED_ON = DataAdapter.Tables[0].Rows[i]["CREATEDON"].ToString();
                                user.CREATED_BY = DataAdapter.Tables[0].Rows[i]["CREATEDBY"].ToString();
                                user.CUSTOMER_NAME = DataAdapter.Tables[0].Rows[i]["CUSTOMER_NAME"].ToString();
                                user.VENDER_NAME = DataAdapter.Tables[0].Rows[i]["NAME"].ToString();
                                userlist.Add(user);
                            }
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            obj_res.MESSAGE = "Data available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                        else
                        {
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        // The kinds of file an invoice is uploaded as; a file of any other kind, one the server would run among them, is not saved.
        private static readonly string[] InvoiceExtensions = { ".pdf", ".jpg", ".jpeg", ".png" };

        /// <summary>
        /// Tells whether file resolves to a path strictly below folder. Both paths are normalised
        /// with Path.GetFullPath, which resolves . and .. segments before the prefix test, so the
        /// answer depends on where the path really points, not on how it is spelled.
        /// </summary>
        private static bool IsInsideFolder(string folder, string file)
        {
            string root = System.IO.Path.GetFullPath(folder);
            // Without the trailing separator, C:\site\VENDER_INVOICE would be a prefix of
            // C:\site\VENDER_INVOICE_OLD\a.pdf, and that sibling folder's file would pass as
            // inside.
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                root += System.IO.Path.DirectorySeparatorChar;
            }
            // With folder C:\site\VENDER_INVOICE\ and file C:\site\VENDER_INVOICE\..\web.pdf, the
            // full path becomes C:\site\web.pdf. That path does not start with the folder, so the
            // result is false.
            string full = System.IO.Path.GetFullPath(file);
            // The prefix test ignores case, as Windows paths do. The length test rejects a file
            // that resolves to the folder itself, for example an empty customer id with an empty
            // extension.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) && full.Length > root.Length;
        }

        public CUSTOMER_Model_List Upload_Invoice(Stream stream)
        {
            Response obj_res = new Response();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<Response> listresponse = new List<Response>();
            // The request stream is parsed into fields and files first. Parsing, folder creation
            // and saving all run before the try block, so failures there propagate to the service
            // host instead of becoming an error response.
            var parser = HttpMultipartParser.MultipartFormDataParser.Parse(stream);
            // CUSTOMER_ID is taken from the form as sent and becomes both the stored file name and
            // the @CUSTOMER_ID value.
            string customer_id = parser.GetParameterValue("CUSTOMER_ID");
            // The folder path is built with a backslash separator and placed under the
            // application's base directory.
            string savepath = AppDomain.CurrentDomain.BaseDirectory + "VENDER_INVOICE\\";
            // File.Exists is false for a directory, so CreateDirectory runs on every call; it
            // leaves an existing folder as it is.
            if (System.IO.File.Exists(savepath) == false)
            {
                System.IO.Directory.CreateDirectory(savepath);
            }
            // path starts empty and is filled only once a file passes every check, so it also
            // records whether a file was stored.
            string path = string.Empty;
            // Only the first file part is considered, and only when its form field name is exactly
            // VENDER_INVOICE_PATH; other parts are ignored.
            if (parser.Files.Count > 0 && parser.Files[0].Name == "VENDER_INVOICE_PATH")
            {
                // Files of 10 bytes or fewer are skipped, so an empty or near-empty part leaves
                // path empty.
                if (parser.Files[0].Data.Length > 10)
                {
                    // The extension comes from the client's file name and keeps its case, so
                    // bill.PDF gives .PDF. The lower-cased copy is used only for the allow-list
                    // test.
                    string finalRt = System.IO.Path.GetExtension(parser.Files[0].FileName);
                    // The stored name is the customer id followed by that extension. CUSTOMER_ID
                    // 42 with bill.pdf gives the base directory plus VENDER_INVOICE\42.pdf, so
                    // each customer has one vendor invoice name per extension.
                    string target = savepath + customer_id + finalRt;
                    // Both tests must pass before anything is written. The containment check keeps
                    // a customer id such as ..\x from placing the file outside the folder, and the
                    // extension check limits the file kinds.
                    if (IsInsideFolder(savepath, target) && InvoiceExtensions.Contains(finalRt.ToLowerInvariant()))
                    {
                        // The recorded path is URL-style: the ReadImageFrom setting followed by
                        // VENDER_INVOICE/42.pdf for the example above, with forward slashes.
                        path = System.Web.Configuration.WebConfigurationManager.AppSettings["ReadImageFrom"] + "VENDER_INVOICE/" + customer_id + finalRt;
                        // path is set before saving, but if SaveImage throws, the exception leaves
                        // the method before the database is touched.
                        File_Upload_Helper.SaveImage(parser.Files[0].Data, target);
                    }
                }
            }
            // ConnectionString is read here instead of ToString(); for a ConnectionStringSettings
            // both give the same connection text.
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ConnectionString;
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand sqlCommand = new SqlCommand("USP_CUSTOMER"))
                    {
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.Parameters.AddWithValue("@TYPE", "UPDATE_VENDER_INVOICE");
                        // SqlParameter built from a name and value infers the type as AddWithValue
                        // does. path is an empty string, not null, when no file was accepted.
                        sqlCommand.Parameters.Add(new SqlParameter("@CUSTOMER_ID", customer_id));
                        sqlCommand.Parameters.Add(new SqlParameter("@VENDER_INVOICE_PATH", path));
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(sqlCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        // Here the row count is checked before the flag is read, so an empty first
                        // table gives an error reply instead of an exception.
                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            if (DataAdapter.Tables[0].Rows[0]["Data"].ToString() == "1")
                            {
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "file uploaded successfully.";
                            }
                            else
                            {
                                // A flag other than "1" is reported with the error code, not
                                // dataconflict as in the insert and update methods. The file saved
                                // above stays on disk.
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                                obj_res.MESSAGE = "file Failed to Updated.";
                            }
                            listresponse.Add(obj_res);
                            // Neither branch assigns list.data, so upload replies carry only the
                            // response list.
                            list.response = listresponse;
                        }
                        else
                        {
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                            obj_res.MESSAGE = "file Failed to Updated.";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Upload_Invoice_AEON(Stream stream)
        {
            Response obj_res = new Response();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<Response> listresponse = new List<Response>();
            var parser = HttpMultipartParser.MultipartFormDataParser.Parse(stream);
            string customer_id = parser.GetParameterValue("CUSTOMER_ID");
            // This folder is separate from VENDER_INVOICE, so the same customer id can hold one
            // file of each kind without the names meeting.
            string savepath = AppDomain.CurrentDomain.BaseDirectory + "AEON_INVOICE\\";
            if (System.IO.File.Exists(savepath) == false)
            {
                System.IO.Directory.CreateDirectory(savepath);
            }
            string path = string.Empty;
            // A file posted under VENDER_INVOICE_PATH is ignored here, just as this method's field
            // name is ignored by Upload_Invoice.
            if (parser.Files.Count > 0 && parser.Files[0].Name == "AEON_INVOICE_PATH")
            {
                if (parser.Files[0].Data.Length > 10)
                {
                    string finalRt = System.IO.Path.GetExtension(parser.Files[0].FileName);
                    string target = savepath + customer_id + finalRt;
                    // The same containment and extension tests guard the write, with AEON_INVOICE
                    // as the folder.
                    if (IsInsideFolder(savepath, target) && InvoiceExtensions.Contains(finalRt.ToLowerInvariant()))
                    {
                        // The URL path uses AEON_INVOICE/ after the ReadImageFrom setting,
                        // matching the folder the file is written to.
                        path = System.Web.Configuration.WebConfigurationManager.AppSettings["ReadImageFrom"] + "AEON_INVOICE/" + customer_id + finalRt;
                        File_Upload_Helper.SaveImage(parser.Files[0].Data, target);
                    }
                }
            }
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ConnectionString;
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand sqlCommand = new SqlCommand("USP_CUSTOMER"))
                    {
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.Parameters.AddWithValue("@TYPE", "UPDATE_AEON_INVOICE");
                        sqlCommand.Parameters.Add(new SqlParameter("@CUSTOMER_ID", customer_id));
                        // An empty path is still sent when no file was stored, so the procedure
                        // receives an empty AEON_INVOICE_PATH in that case.
                        sqlCommand.Parameters.Add(new SqlParameter("@AEON_INVOICE_PATH", path));
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(sqlCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            // The flag rule and error replies are the same as in Upload_Invoice.
                            if (DataAdapter.Tables[0].Rows[0]["Data"].ToString() == "1")
                            {
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "file uploaded successfully.";
                            }
                            else
                            {
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                                obj_res.MESSAGE = "file Failed to Updated.";
                            }
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                        else
                        {
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                            obj_res.MESSAGE = "file Failed to Updated.";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        #endregion VENDER_TRANSACTION_API

        #region VENDER_BILL_API
        public CUSTOMER_Model_List Insert_VENDER_Bill(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_BILL"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "INSERT_VENDER_BILL");
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", model.CUSTOMER_ID);
                        // AMOUNT_PAID and FINAL_AMOUNT are separate client values. The method does
                        // not check FINAL_AMOUNT against AMOUNT_PAID plus GST or against the SGST
                        // and CGST parts.
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAID", model.AMOUNT_PAID);
                        DataCommand.Parameters.AddWithValue("@FINAL_AMOUNT", model.FINAL_AMOUNT);
                        DataCommand.Parameters.AddWithValue("@GST", model.GST);
                        DataCommand.Parameters.AddWithValue("@SGST", model.SGST);
                        DataCommand.Parameters.AddWithValue("@CGST", model.CGST);
                        DataCommand.Parameters.AddWithValue("@REMARKS", model.REMARKS);
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", model.CREATED_BY);
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            // The flag rule is the same as for the other inserts. With no result
                            // set, response stays unset.
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                // The echo copies VENDER_AMOUNT_PAID, MODE_OF_PAYMENT and
                                // CONTRACTOR_INVOICE_NO, properties this call never sent, so they
                                // hold only what the client happened to fill.
                                VENDER_TRANSACTION_Model.VENDER_AMOUNT_PAID = model.VENDER_AMOUNT_PAID;
                                VENDER_TRANSACTION_Model.MODE_OF_PAYMENT = model.MODE_OF_PAYMENT;
                                VENDER_TRANSACTION_Model.CONTRACTOR_INVOICE_NO = model.CONTRACTOR_INVOICE_NO;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Vender Bill Record added successfully.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                            else
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                VENDER_TRANSACTION_Model.VENDER_AMOUNT_PAID = model.VENDER_AMOUNT_PAID;
                                VENDER_TRANSACTION_Model.MODE_OF_PAYMENT = model.MODE_OF_PAYMENT;
                                VENDER_TRANSACTION_Model.CONTRACTOR_INVOICE_NO = model.CONTRACTOR_INVOICE_NO;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Vender Bill Record already in the system.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        /// <summary>
        /// Edits one vendor bill through USP_VENDER_BILL, keyed by VENDER_BILL_ID, with the same
        /// fields as the insert and CREATED_BY under its own name. The success echo returns the
        /// bill id and both amounts; the failure echo copies the AEON_* transaction fields instead.
        /// </summary>
        public CUSTOMER_Model_List Update_VENDER_Bill(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_BILL"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "UPDATE_VENDER_BILL");
                        // VENDER_BILL_ID picks the row. Get_VENDER_Bill returns this key in
                        // CUSTOMER_TRANSACTION_ID, so a client copies it across before calling
                        // here.
                        DataCommand.Parameters.AddWithValue("@VENDER_BILL_ID", model.VENDER_BILL_ID);
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", model.CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAID", model.AMOUNT_PAID);
                        DataCommand.Parameters.AddWithValue("@FINAL_AMOUNT", model.FINAL_AMOUNT);
                        DataCommand.Parameters.AddWithValue("@GST", model.GST);
                        DataCommand.Parameters.AddWithValue("@SGST", model.SGST);
                        DataCommand.Parameters.AddWithValue("@CGST", model.CGST);
                        DataCommand.Parameters.AddWithValue("@REMARKS", model.REMARKS);
                        // Unlike the transaction updates, the acting user goes out as @CREATED_BY,
                        // not @LASTUPDATED_BY.
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", model.CREATED_BY);
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                // The success echo includes VENDER_BILL_ID, AMOUNT_PAID and
                                // FINAL_AMOUNT, so the client can confirm which bill and amounts
                                // were accepted.
                                VENDER_TRANSACTION_Model.VENDER_BILL_ID = model.VENDER_BILL_ID;
                                VENDER_TRANSACTION_Model.AMOUNT_PAID = model.AMOUNT_PAID;
                                VENDER_TRANSACTION_Model.FINAL_AMOUNT = model.FINAL_AMOUNT;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Vender Bill Record updated successfully.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                            else
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                // On failure the echo carries AEON_INVOICE_AMT_PAID,
                                // AEON_MODE_OF_PAYMENT and AEON_INVOICE_NO instead of the bill
                                // fields, so the bill id and amounts are absent from it.
                                VENDER_TRANSACTION_Model.AEON_INVOICE_AMT_PAID = model.AEON_INVOICE_AMT_PAID;
                                VENDER_TRANSACTION_Model.AEON_MODE_OF_PAYMENT = model.AEON_MODE_OF_PAYMENT;
                                VENDER_TRANSACTION_Model.AEON_INVOICE_NO = model.AEON_INVOICE_NO;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Something Went Worng, Please Try again later.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Deleted_VENDER_Bill(string CUSTOMER_ID, string STATUS, string ACTION, string CREATED_BY, string AMOUNT_PAID)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            CUSTOMER_Model CUSTOMERModel = new CUSTOMER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_BILL"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        // An exact ACTION "DELETE" runs DELETE_VENDER_BILL. Anything else runs
                        // UPDATE_VENDER_BILL_STATUS with the given STATUS.
                        if (ACTION == "DELETE")
                        {
                            DataCommand.Parameters.AddWithValue("@type", "DELETE_VENDER_BILL");
                        }
                        else
                        {
                            DataCommand.Parameters.AddWithValue("@type", "UPDATE_VENDER_BILL_STATUS");
                        }
                        DataCommand.Parameters.AddWithValue("@VENDER_BILL_ID", CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", CREATED_BY);
                        // The amount is sent under the old-final-amount name whichever action
                        // runs; this method never reads the stored bill to get it.
                        DataCommand.Parameters.AddWithValue("@OLD_FINAL_AMOUNT", AMOUNT_PAID);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        // No guard precedes Rows[0]. An empty or missing result set ends in the
                        // catch with an empty data list.
                        if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                        {
                            CUSTOMER_Model user = new CUSTOMER_Model();
                            user.CUSTOMER_TRANSACTION_ID = CUSTOMER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            // For STATUS "Deleted" the message reads "Vender Bill Record Deleted
                            // successfully.".
                            obj_res.MESSAGE = "Vender Bill Record " + STATUS + " successfully.";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                        else
                        {
                            CUSTOMER_Model user = new CUSTOMER_Model();
                            user.CUSTOMER_TRANSACTION_ID = CUSTOMER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Get_VENDER_Bill(string CUSTOMER_ID, string VENDER_ID, string STATUS)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            CUSTOMER_Model CUSTOMERModel = new CUSTOMER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_BILL"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@type", "GET_VENDER_BILL_LIST");
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                CUSTOMER_Model user = new CUSTOMER_Model();
                                // The bill key travels in CUSTOMER_TRANSACTION_ID, the same
                                // property the bill delete echoes.
                                user.CUSTOMER_TRANSACTION_ID = DataAdapter.Tables[0].Rows[i]["VENDER_BILL_ID"].ToString();
                                user.CUSTOMER_ID = DataAdapter.Tables[0].Rows[i]["CUSTOMER_ID"].ToString();
                                user.VENDER_ID = DataAdapter.Tables[0].Rows[i]["VENDER_ID"].ToString();
                                // The listed amount comes from the AMOUNT_PAYABLE column into
                                // AMOUNT_PAYABLE, not into the AMOUNT_PAID property the write
                                // methods send.
                                user.AMOUNT_PAYABLE = DataAdapter.Tables[0].Rows[i]["AMOUNT_PAYABLE"].ToString();
                                user.GST = DataAdapter.Tables[0].Rows[i]["GST"].ToString();
                                user.REMARKS = DataAdapter.Tables[0].Rows[i]["REMARKS"].ToString();
                                user.SGST = DataAdapter.Tables[0].Rows[i]["SGST"].ToString();
                                user.CGST = DataAdapter.Tables[0].Rows[i]["CGST"].ToString();
                                user.FINAL_AMOUNT = DataAdapter.Tables[0].Rows[i]["FINAL_AMOUNT"].ToString();
                                user.CREATED_ON = DataAdapter.Tables[0].Rows[i]["CREATEDON"].ToString();
                                user.CREATED_BY = DataAdapter.Tables[0].Rows[i]["CREATEDBY"].ToString();
                                user.CUSTOMER_NAME = DataAdapter.Tables[0].Rows[i]["CUSTOMER_NAME"].ToString();
                                user.VENDER_NAME = DataAdapter.Tables[0].Rows[i]["NAME"].ToString();
                                userlist.Add(user);
                            }
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            obj_res.MESSAGE = "Data available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                        else
                        {
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }
        #endregion VENDER_BILL_API

        #region VENDER_SETTLE_AMOUNT_API
        public CUSTOMER_Model_List Insert_VENDER_SETTLE(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_SETTLE_AMOUNT"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "INSERT_VENDER_SETTLE");
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", model.CUSTOMER_ID);
                        // The settled amount is the client's AMOUNT_PAID string, with no check
                        // against any bill or transaction total in this method.
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAID", model.AMOUNT_PAID);
                        DataCommand.Parameters.AddWithValue("@REMARKS", model.REMARKS);
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", model.CREATED_BY);
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            // The flag rule is the same as for the other inserts. With no result
                            // set, response stays unset.
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                VENDER_TRANSACTION_Model.AMOUNT_PAID = model.AMOUNT_PAID;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Vendor Settle Amount Record added successfully.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                            else
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                VENDER_TRANSACTION_Model.AMOUNT_PAID = model.AMOUNT_PAID;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                list.data = userlist;
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Vendor Settle Amount Record already in the system.";
                                listresponse.Add(obj_res);
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Update_VENDER_SETTLE(CUSTOMER_Model model)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_SETTLE_AMOUNT"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@TYPE", "UPDATE_VENDER_SETTLE_AMOUNT");
                        // VENDER_SETTLE_ID picks the row. Get_VENDER_SETTLE returns this key in
                        // CUSTOMER_TRANSACTION_ID, so a client copies it into VENDER_SETTLE_ID
                        // before calling here.
                        DataCommand.Parameters.AddWithValue("@VENDER_SETTLE_AMOUNT_ID", model.VENDER_SETTLE_ID);
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", model.VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", model.CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@AMOUNT_PAID", model.AMOUNT_PAID);
                        DataCommand.Parameters.AddWithValue("@REMARKS", model.REMARKS);
                        // As with the bill update, the acting user goes out as @CREATED_BY.
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", model.CREATED_BY);
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                            sqlConnection.Close();
                        }

                        if (DataAdapter.Tables.Count > 0)
                        {
                            if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;
                                VENDER_TRANSACTION_Model.VENDER_SETTLE_ID = model.VENDER_SETTLE_ID;
                                VENDER_TRANSACTION_Model.AMOUNT_PAID = model.AMOUNT_PAID;
                                userlist.Add(VENDER_TRANSACTION_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                                obj_res.MESSAGE = "Vendor Settle Amount Record updated successfully.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                            else
                            {
                                CUSTOMER_Model VENDER_TRANSACTION_Model = new CUSTOMER_Model();
                                // The failure echo carries only VENDER_ID and CUSTOMER_ID; the
                                // settle id and amount stay unset.
                                VENDER_TRANSACTION_Model.VENDER_ID = model.VENDER_ID;
                                VENDER_TRANSACTION_Model.CUSTOMER_ID = model.CUSTOMER_ID;

                                userlist.Add(VENDER_TRANSACTION_Model);
                                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                                obj_res.MESSAGE = "Something Went Worng, Please Try again later.";
                                listresponse.Add(obj_res);
                                list.data = userlist;
                                list.response = listresponse;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex?.ToString() ?? "";
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Deleted_VENDER_SETTLE(string CUSTOMER_ID, string STATUS, string ACTION, string CREATED_BY, string AMOUNT_PAID)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            CUSTOMER_Model CUSTOMERModel = new CUSTOMER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_SETTLE_AMOUNT"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        // Only the exact text DELETE runs DELETE_VENDER_SETTLE_AMOUNT; any other
                        // ACTION runs UPDATE_VENDER_SETTLE_STATUS.
                        if (ACTION == "DELETE")
                        {
                            DataCommand.Parameters.AddWithValue("@type", "DELETE_VENDER_SETTLE_AMOUNT");
                        }
                        else
                        {
                            DataCommand.Parameters.AddWithValue("@type", "UPDATE_VENDER_SETTLE_STATUS");
                        }
                        DataCommand.Parameters.AddWithValue("@VENDER_SETTLE_AMOUNT_ID", CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        DataCommand.Parameters.AddWithValue("@CREATED_BY", CREATED_BY);
                        // The amount is forwarded as passed, whichever action runs.
                        DataCommand.Parameters.AddWithValue("@OLD_FINAL_AMOUNT", AMOUNT_PAID);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        // No guard precedes Rows[0]. An empty or missing result set ends in the
                        // catch with an empty data list.
                        if (DataAdapter.Tables[0].Rows[0]["data"].ToString() == "1")
                        {
                            CUSTOMER_Model user = new CUSTOMER_Model();
                            user.CUSTOMER_TRANSACTION_ID = CUSTOMER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            // For STATUS "Deleted" the message reads "Vendor Settle Amount Record
                            // Deleted successfully.".
                            obj_res.MESSAGE = "Vendor Settle Amount Record " + STATUS + " successfully.";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                        else
                        {
                            CUSTOMER_Model user = new CUSTOMER_Model();
                            user.CUSTOMER_TRANSACTION_ID = CUSTOMER_ID;
                            user.STATUS = STATUS;
                            userlist.Add(user);
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.data = userlist;
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }

        public CUSTOMER_Model_List Get_VENDER_SETTLE(string CUSTOMER_ID, string VENDER_ID, string STATUS)
        {
            List<Response> listresponse = new List<Response>();
            CUSTOMER_Model_List list = new CUSTOMER_Model_List();
            List<CUSTOMER_Model> userlist = new List<CUSTOMER_Model>();
            Response obj_res = new Response();
            CUSTOMER_Model CUSTOMERModel = new CUSTOMER_Model();
            string Connection = System.Configuration.ConfigurationManager.ConnectionStrings["DATABASE_DB"].ToString();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(Connection))
                {
                    using (SqlCommand DataCommand = new SqlCommand("USP_VENDER_SETTLE_AMOUNT"))
                    {
                        DataCommand.CommandType = CommandType.StoredProcedure;
                        DataCommand.Connection = sqlConnection;
                        DataCommand.Parameters.AddWithValue("@type", "GET_VENDER_SETTLE_AMOUNT_LIST");
                        DataCommand.Parameters.AddWithValue("@CUSTOMER_ID", CUSTOMER_ID);
                        DataCommand.Parameters.AddWithValue("@VENDER_ID", VENDER_ID);
                        DataCommand.Parameters.AddWithValue("@STATUS", STATUS);
                        sqlConnection.Open();
                        DataSet DataAdapter = new DataSet();
                        using (SqlDataAdapter da = new SqlDataAdapter(DataCommand))
                        {
                            da.Fill(DataAdapter);
                        }

                        if (DataAdapter.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataAdapter.Tables[0].Rows.Count; i++)
                            {
                                CUSTOMER_Model user = new CUSTOMER_Model();
                                // The settle key travels in CUSTOMER_TRANSACTION_ID, the same
                                // property Deleted_VENDER_SETTLE echoes.
                                user.CUSTOMER_TRANSACTION_ID = DataAdapter.Tables[0].Rows[i]["VENDER_SETTLE_ID"].ToString();
                                user.CUSTOMER_ID = DataAdapter.Tables[0].Rows[i]["CUSTOMER_ID"].ToString();
                                user.VENDER_ID = DataAdapter.Tables[0].Rows[i]["VENDER_ID"].ToString();
                                // The AMOUNT_PAYABLE column carries the settled amount back; its
                                // text follows the current culture, like the other amounts in this
                                // class.
                                user.AMOUNT_PAYABLE = DataAdapter.Tables[0].Rows[i]["AMOUNT_PAYABLE"].ToString();
                                user.REMARKS = DataAdapter.Tables[0].Rows[i]["REMARKS"].ToString();
                                user.CREATED_ON = DataAdapter.Tables[0].Rows[i]["CREATEDON"].ToString();
                                user.CREATED_BY = DataAdapter.Tables[0].Rows[i]["CREATEDBY"].ToString();
                                user.CUSTOMER_NAME = DataAdapter.Tables[0].Rows[i]["CUSTOMER_NAME"].ToString();
                                user.VENDER_NAME = DataAdapter.Tables[0].Rows[i]["NAME"].ToString();
                                userlist.Add(user);
                            }
                            // An empty result uses the dataconflict code, and the catch returns an
                            // empty list, as in the other list methods.
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["success"];
                            obj_res.MESSAGE = "Data available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                        else
                        {
                            list.data = userlist;
                            obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["dataconflict"];
                            obj_res.MESSAGE = "Data not available";
                            listresponse.Add(obj_res);
                            list.response = listresponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                list.data = userlist;
                obj_res.CODE = System.Web.Configuration.WebConfigurationManager.AppSettings["error"];
                obj_res.MESSAGE = ex.StackTrace.ToString();
                listresponse.Add(obj_res);
                list.response = listresponse;
            }
            return list;
        }


        #endregion VENDER_SETTLE_AMOUNT_API
    }
}
