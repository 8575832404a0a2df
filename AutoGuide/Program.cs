/*
 * Static helpers for a SQL Server Compact database and a network gate. GetDbConn_ce opens or
 * closes connections. SelectMultiple_ce and QueryProcess_ce either use a connection passed in by
 * the caller or open their own, and they close only the one they opened. Errors appear in message
 * boxes instead of being thrown, so callers receive null, empty or partial results. PauseProgram
 * holds the calling thread in one-second steps until CheckForInternetConnection reports the
 * network on.
 */
using System.Windows.Forms;

namespace AutoGuide {

    public static class DbM {

        /// <summary>
        /// Reduces a select-list entry to its bare column name. For example, "t.Name as N" contains
        /// " AS " once uppercased, so the last space-separated token "N" is kept. "t.Name" keeps
        /// the text after the last dot, "Name".
        /// </summary>
        public static string GetRealQryField(string fName) {
            if (fName.ToUpper().IndexOf(" AS ")>-1) {
                var b = fName.Split(' ');
                fName = b[b.Length - 1];
            }
            if (fName.IndexOf(".")>-1) {
                var b = fName.Split('.');
                fName = b[b.Length - 1];
            }
            fName = fName.Trim();
            return fName;
        }

        /// <summary>
        /// Any mode other than "Open" closes conn_close. The method returns null after closing and
        /// after any failure, showing the error first.
        /// </summary>
        public static System.Data.SqlServerCe.SqlCeConnection GetDbConn_ce(string mode = "Open", System.Data.SqlServerCe.SqlCeConnection conn_close = null) {
            if (mode == "Open") {
                try {
                    System.Data.SqlServerCe.SqlCeConnection conn;
                    conn = new System.Data.SqlServerCe.SqlCeConnection(GB.ConnectionString_ce);
                    conn.Open();
                    return conn;
                } catch (System.Exception e) {
                    MessageBox.Show("GetDbConn_ce : " + e.Message);
                    return null;
                }
            } else {
                try {
                    conn_close.Close();
                    return null;
                } catch (System.Exception e) {
                    MessageBox.Show("GetDbConn_ce : " + e.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads only the first row, mapping each column name from the reader (so aliases become
        /// keys) to its text. When no row matches, every column maps to "". After an error, the
        /// method returns whatever entries were already added.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> SelectMultiple_ce(string tableName, string fieldName, string qryWhere, System.Data.SqlServerCe.SqlCeConnection conn = null, bool isShowQry = false) {
            System.Collections.Generic.Dictionary<string, string> data = new System.Collections.Generic.Dictionary<string, string>();
            string qry = "SELECT " + fieldName + " FROM " + tableName + " " + qryWhere;
            if (isShowQry) {
                MessageBox.Show(qry);
            }

            // Captured before conn is replaced, so the finally block closes only a connection
            // opened here.
            bool isOwnConn = conn == null;
            try {
                if (conn == null) {
                    conn = GetDbConn_ce("Open");
                }

                using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(qry, conn))
                using (System.Data.SqlServerCe.SqlCeDataReader reader = cmd.ExecuteReader())
                if (reader.Read()) {
                    for (int i = 0; i < reader.FieldCount; i++) {
                        data.Add(reader.GetName(i), reader[i].ToString());
                    }
                } else {
                    for (int i = 0; i < reader.FieldCount; i++) {
                        data.Add(reader.GetName(i), "");
                    }
                }
            } catch (System.Exception e) {
                MessageBox.Show("SelectMultiple_ce : " + e.Message);
            } finally {
                if (isOwnConn && conn != null) {
                    GetDbConn_ce("Close", conn);
                }
            }

            return data;
        }

        public static void QueryProcess_ce(string qry, System.Data.SqlServerCe.SqlCeConnection conn = null) {
            bool isOwnConn = conn == null;
            if (conn == null) {
                conn = GetDbConn_ce("Open");
            }
            // Shows the statement text on every call, before it runs.
            MessageBox.Show(qry);
            try {
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(qry, conn);
                cmd.ExecuteNonQuery();
            } catch (System.Exception e) {
                MessageBox.Show(e.ToString());
            }

            if (isOwnConn && conn != null) {
                GetDbConn_ce("Close", conn);
            }
        }

        public static bool CheckForInternetConnection(bool is_show_msg = true) {
            if (!GB.is_network_on && is_show_msg) {
                MessageBox.Show(GB.msg_offline);
            }

            return GB.is_network_on;
        }

        /// <summary>
        /// Calls itself after each one-second wait while the network is off, with DoEvents
        /// processing pending window messages between checks. The offline message is shown on each
        /// failed check.
        /// </summary>
        public static void PauseProgram() {
            System.Threading.Thread.Sleep(1000);
            Application.DoEvents();
            if (!CheckForInternetConnection()) {
                PauseProgram();
            }
        }

    }
}
