/*
 * Each Quary call opens a new SQLite connection to the file named in Setting.ini and, if the file
 * did not exist beforehand, runs the schema script. It then binds the values to the ? placeholders
 * in order, fills a DataTable with whatever the statement returns, and closes the connection.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace BackgroundControl.Workflow
{
    /// <summary>
    /// SQLite数据库，文件不存在时按脚本创建
    /// </summary>
    public class DatabaseManager
    {
        /// <summary>
        /// Both paths are resolved when the object is built, which happens in PublicWorkSpace's
        /// static initialiser. A missing Setting.ini key gives null, and Path.Combine then throws
        /// ArgumentNullException.
        /// </summary>
        readonly string dbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, constPool.GetSettingValue("Database", "DBFile"));
        readonly string scriptPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, constPool.GetSettingValue("Database", "DBScript"));

        /// <summary>
        /// 执行SQL语句并返回结果，values依次对应语句中的?参数
        /// </summary>
        public DataTable Quary(string sql, params object[] values)
        {
            // Checked before Open, because opening the connection creates an empty file and the
            // check would then never see a new database.
            bool isNew = !File.Exists(dbPath);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + dbPath))
            {
                connection.Open();
                if (isNew)
                {
                    using (SqliteCommand create = new SqliteCommand(File.ReadAllText(scriptPath), connection))
                        create.ExecuteNonQuery();
                }
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    foreach (object value in values)
                        command.Parameters.Add(new SqliteParameter { Value = value });
                    DataTable table = new DataTable();
                    // Statements that return no rows, such as inserts, still run through Fill and
                    // yield an empty table.
                    new SqliteDataAdapter(command).Fill(table);
                    return table;
                }
            }
        }
    }
}
