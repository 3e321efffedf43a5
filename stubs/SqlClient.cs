// Stand-in for SQL Server's client (System.Data.SqlClient): there is no SQL Server here, so each
// stored procedure that the service calls runs on MariaDB through MySqlConnector. It holds only the
// members that the service calls; being source, its types win over System.Data's (warning CS0436).
using System.Collections.Generic;
using System.Linq;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Inner;

        public SqlConnection(string connectionString)
        {
            Inner = new MySqlConnection(connectionString);
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class SqlParameter
    {
        internal readonly string Name;
        internal readonly object Value;

        public SqlParameter(string parameterName, object value)
        {
            Name = parameterName.TrimStart('@');
            Value = value;
        }
    }

    public class SqlParameterCollection
    {
        internal readonly List<SqlParameter> Items = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter value)
        {
            Items.Add(value);
            return value;
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }
    }

    public class SqlCommand : IDisposable
    {
        internal readonly string ProcedureName;

        public SqlCommand(string cmdText)
        {
            ProcedureName = cmdText;
        }

        public CommandType CommandType { get; set; }

        public SqlConnection Connection { get; set; }

        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public void Dispose()
        {
        }
    }

    public class SqlDataAdapter : IDisposable
    {
        private readonly SqlCommand command;

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            command = selectCommand;
        }

        /// <summary>
        /// Calls the procedure with each of its own parameters, in order, taken from the command by
        /// name in any letter case; NULL where the call leaves it out, as SQL Server's "= NULL"
        /// defaults give. Each result set becomes one table of the DataSet, in order.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            MySqlConnection connection = command.Connection.Inner;
            var names = new List<string>();
            using (var lookup = new MySqlCommand(
                "SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() " +
                "AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", connection))
            {
                lookup.Parameters.AddWithValue("@name", command.ProcedureName);
                using (MySqlDataReader reader = lookup.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        names.Add(reader.GetString(0));
                    }
                }
            }

            string arguments = string.Join(", ", names.Select((name, i) => "@p" + i));
            using (var call = new MySqlCommand("CALL `" + command.ProcedureName + "`(" + arguments + ")", connection))
            {
                for (int i = 0; i < names.Count; i++)
                {
                    SqlParameter given = command.Parameters.Items.LastOrDefault(
                        p => string.Equals(p.Name, names[i], StringComparison.OrdinalIgnoreCase));
                    call.Parameters.AddWithValue("@p" + i, given?.Value ?? DBNull.Value);
                }
                using (var adapter = new MySqlDataAdapter(call))
                {
                    return adapter.Fill(dataSet);
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
