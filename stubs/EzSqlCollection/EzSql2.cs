// Stand-in for EzSql2, the project's SQL Server client: a small client of MariaDB on MySqlConnector.
// A stored procedure is called by name with "@Name", value pairs (names matched without case; a
// parameter the procedure declares but the caller omits gets NULL); OUT parameters are read back
// by getParamValue, and the return value is the OUT parameter RETURN_VALUE. Text with a space in
// it is run as SQL (its pairs as parameters), under sql_mode=MSSQL; "delete <table> where" is taken as "delete from".
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;
using TALTETRA.Component.Framework.Base;

namespace EzSqlCollection
{
    public class EzSql2 : IDatabaseEngine
    {
        private readonly string m_strConnection;
        private MySqlConnection m_objConnection;
        private MySqlTransaction m_objTransaction;
        private Dictionary<string, object> m_dicOut = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<KeyValuePair<string, string>>> m_dicProcs =
            new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);

        public EzSql2(string strServer, string strDatabase, string strUser, string strPassword)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = strServer;
            builder.Database = strDatabase;
            builder.UserID = strUser;
            builder.Password = strPassword;
            builder.AllowUserVariables = true;
            builder.CharacterSet = "utf8mb4";
            m_strConnection = builder.ConnectionString;
        }

        public void open()
        {
            if (m_objConnection != null && m_objConnection.State == ConnectionState.Open) return;
            m_objConnection = new MySqlConnection(m_strConnection);
            m_objConnection.Open();
            using (MySqlCommand cmd = new MySqlCommand("SET SESSION sql_mode='MSSQL'", m_objConnection))
                cmd.ExecuteNonQuery();
        }

        public void close()
        {
            if (m_objConnection == null) return;
            m_objConnection.Close();
            m_objConnection = null;
            m_objTransaction = null;
        }

        public void beginTransaction()
        {
            if (m_objTransaction != null) m_objTransaction.Rollback();
            m_objTransaction = m_objConnection.BeginTransaction();
        }

        public void commit()
        {
            if (m_objTransaction == null) return;
            m_objTransaction.Commit();
            m_objTransaction = null;
        }

        public void rollback()
        {
            if (m_objTransaction == null) return;
            m_objTransaction.Rollback();
            m_objTransaction = null;
        }

        public void exec(string strCommand, params object[] objParams)
        {
            run(strCommand, objParams, null);
        }

        public DataTable execReturnDataTable(string strCommand, params object[] objParams)
        {
            DataTable dt = new DataTable();
            run(strCommand, objParams, dt);
            return dt;
        }

        public object getParamValue(string strName)
        {
            object value;
            return m_dicOut.TryGetValue(strName.TrimStart('@'), out value) ? value : null;
        }

        public object getReturnValue()
        {
            return getParamValue("RETURN_VALUE");
        }

        private void run(string strCommand, object[] objParams, DataTable dt)
        {
            strCommand = strCommand.Trim();
            if (Regex.IsMatch(strCommand, @"\s"))
            {
                strCommand = Regex.Replace(strCommand, @"\bdelete\s+(?!from\b)(\S+\s+where\b)", "delete from $1", RegexOptions.IgnoreCase);
                using (MySqlCommand cmd = newCommand(strCommand))
                {
                    for (int i = 0; objParams != null && i + 1 < objParams.Length; i += 2)
                        cmd.Parameters.AddWithValue(objParams[i].ToString(), toDbValue(objParams[i + 1]));
                    fill(cmd, dt);
                }
                return;
            }

            Dictionary<string, object> given = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; objParams != null && i + 1 < objParams.Length; i += 2)
                given[objParams[i].ToString().TrimStart('@')] = toDbValue(objParams[i + 1]);

            List<KeyValuePair<string, string>> parameters = procParameters(strCommand);
            StringBuilder sql = new StringBuilder();
            StringBuilder args = new StringBuilder();
            List<string> outs = new List<string>();
            MySqlCommand call = newCommand("");
            for (int i = 0; i < parameters.Count; i++)
            {
                string name = parameters[i].Key;
                object value;
                if (!given.TryGetValue(name, out value)) value = DBNull.Value;
                call.Parameters.AddWithValue("@p" + i, value);
                if (i > 0) args.Append(", ");
                if (parameters[i].Value == "IN")
                    args.Append("@p" + i);
                else
                {
                    outs.Add(name);
                    sql.Append("SET @o" + i + " = @p" + i + "; ");
                    args.Append("@o" + i);
                }
            }
            sql.Append("CALL `" + strCommand + "`(" + args + ")");
            call.CommandText = sql.ToString();
            m_dicOut = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            using (call)
                fill(call, dt);
            if (outs.Count == 0) return;

            StringBuilder select = new StringBuilder("SELECT ");
            for (int i = 0, n = 0; i < parameters.Count; i++)
                if (parameters[i].Value != "IN") select.Append(n++ > 0 ? ", @o" + i : "@o" + i);
            using (MySqlCommand cmd = newCommand(select.ToString()))
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                reader.Read();
                for (int i = 0; i < outs.Count; i++) m_dicOut[outs[i]] = reader.GetValue(i);
            }
        }

        private List<KeyValuePair<string, string>> procParameters(string strProc)
        {
            List<KeyValuePair<string, string>> list;
            if (m_dicProcs.TryGetValue(strProc, out list)) return list;
            list = new List<KeyValuePair<string, string>>();
            using (MySqlCommand cmd = newCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS " +
                "WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION"))
            {
                cmd.Parameters.AddWithValue("@name", strProc);
                using (MySqlDataReader reader = cmd.ExecuteReader())
                    while (reader.Read()) list.Add(new KeyValuePair<string, string>(reader.GetString(0), reader.GetString(1)));
            }
            m_dicProcs[strProc] = list;
            return list;
        }

        private MySqlCommand newCommand(string strText)
        {
            MySqlCommand cmd = new MySqlCommand(strText, m_objConnection, m_objTransaction);
            cmd.CommandTimeout = 0;
            return cmd;
        }

        private static void fill(MySqlCommand cmd, DataTable dt)
        {
            if (dt == null)
                cmd.ExecuteNonQuery();
            else
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    adapter.Fill(dt);
        }

        private static object toDbValue(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is Enum) return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            return value;
        }
    }
}
