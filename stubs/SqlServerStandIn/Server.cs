// Part of the SQL Server stand-in: the databases it knows, each a SQLite file. master.db in the data
// folder lists them (name -> file); a database asked for by name and not known yet is created in the
// data folder from the schema script. Attach, detach, backup and restore work on these files.
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Server
    {
        readonly string dataFolder, schemaScript, master;

        public Server(string dataFolder, string schemaScript)
        {
            this.dataFolder = dataFolder;
            this.schemaScript = schemaScript;
            Directory.CreateDirectory(dataFolder);
            master = Path.Combine(dataFolder, "master.db");
            Master("create table if not exists standin_database(name text primary key collate nocase, file text)", null, null);
        }

        object Master(string sql, string name, string file)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + master))
            using (SqliteCommand cmd = new SqliteCommand(sql, connection))
            {
                connection.Open();
                cmd.Parameters.Add(new SqliteParameter("@name", name));
                cmd.Parameters.Add(new SqliteParameter("@file", file));
                return cmd.ExecuteScalar();
            }
        }

        public SqlEngine Open(string database)
        {
            return new SqlEngine(this, FileOf(database));
        }

        /// <summary>The file of a database; a new one is made from the schema script.</summary>
        public string FileOf(string database)
        {
            if (database.Equals("master", StringComparison.OrdinalIgnoreCase))
                return master;
            lock (this)
            {
                // In SQL Server, opening an unknown database fails; here a name not yet known is
                // registered and, when no file of that name exists, created from the schema
                // script.
                string file = Registered(database);
                if (file != null)
                    return file;
                file = Path.Combine(dataFolder, database + ".db");
                if (!File.Exists(file))
                {
                    string created = file + ".new";
                    File.Delete(created);
                    try
                    {
                        using (SqlEngine creator = new SqlEngine(this, created))
                            creator.RunScript(File.ReadAllText(schemaScript));
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("Creating " + database + " from " + schemaScript + " failed: " + ex.Message);
                        throw;
                    }
                    File.Move(created, file);
                }
                Master("insert into standin_database values(@name, @file)", database, file);
                return file;
            }
        }

        /// <summary>sysdatabases: master and every database known.</summary>
        public List<string> Databases()
        {
            // Lists only master and the registered databases, while SQL Server also lists its
            // other system databases such as tempdb, model and msdb.
            List<string> names = new List<string> { "master" };
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + master))
            using (SqliteCommand cmd = new SqliteCommand("select name from standin_database order by name", connection))
            {
                connection.Open();
                using (SqliteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read()) names.Add(reader.GetString(0));
            }
            return names;
        }

        public void Attach(string database, string file)
        {
            lock (this)
            {
                if (Databases().Exists(n => n.Equals(database, StringComparison.OrdinalIgnoreCase)))
                    throw new ApplicationException("Database '" + database + "' already exists. Choose a different database name.");
                if (!File.Exists(file))
                    throw new ApplicationException("Unable to open the physical file \"" + file + "\".");
                Master("insert into standin_database values(@name, @file)", database, Path.GetFullPath(file));
            }
        }

        public void Detach(string database)
        {
            lock (this)
            {
                if (Registered(database) == null)
                    throw new ApplicationException("The database '" + database + "' does not exist. Supply a valid database name.");
                Master("delete from standin_database where name=@name", database, null);
            }
        }

        public void Backup(string database, string disk)
        {
            string file = Known(database);
            File.Delete(disk);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
            using (SqliteCommand cmd = new SqliteCommand("vacuum into @disk", connection))
            {
                connection.Open();
                cmd.Parameters.Add(new SqliteParameter("@disk", disk));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Brings every table of the database back to its content in the backup.</summary>
        public void Restore(string database, string disk)
        {
            string file = Known(database);
            if (!File.Exists(disk))
                throw new ApplicationException("Cannot open backup device '" + disk + "'.");
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
            {
                connection.Open();
                using (SqliteCommand cmd = new SqliteCommand("pragma busy_timeout=30000; attach database @disk as backup", connection))
                {
                    cmd.Parameters.Add(new SqliteParameter("@disk", disk));
                    cmd.ExecuteNonQuery();
                }
                List<string> tables = new List<string>();
                using (SqliteCommand cmd = new SqliteCommand("select name from backup.sqlite_master where type='table'", connection))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read()) tables.Add(reader.GetString(0));
                using (SqliteTransaction tx = connection.BeginTransaction())
                {
                    // SQL Server's restore replaces the whole database; this deletes and refills
                    // only the tables found in the backup, leaving other tables and the schema as
                    // they are.
                    foreach (string table in tables)
                        using (SqliteCommand cmd = new SqliteCommand(string.Format("delete from main.[{0}]; insert into main.[{0}] select * from backup.[{0}]", table), connection, tx))
                            cmd.ExecuteNonQuery();
                    tx.Commit();
                }
                using (SqliteCommand cmd = new SqliteCommand("detach database backup", connection))
                    cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The file a database name is known under; null when it is not known.</summary>
        string Registered(string database)
        {
            return Master("select file from standin_database where name=@name", database, null) as string;
        }

        string Known(string database)
        {
            string file = Registered(database);
            if (file == null)
                throw new ApplicationException("Database '" + database + "' does not exist.");
            return file;
        }
    }
}
