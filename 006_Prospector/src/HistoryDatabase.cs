using System;
using System.Data;
using System.Collections.Generic;

using System.Data.SQLite;
using ZalvoTra;

// HistoryDatabase handles sqlite operations for prospector
internal static class HistoryDatabase
{
    static string databasePath;
    static ZalvoTra.ProspectorSettings settings;

    /// <summary>
    /// The static constructor runs once, before first use. Because it rethrows, a failure here
    /// surfaces as TypeInitializationException, and every later use of the class throws again.
    /// </summary>
    static HistoryDatabase()
    {
        settings = ZalvoTra.ProspectorSettings.GetInstance();
        databasePath = System.IO.Path.Combine(AppPaths.DataFolder, StringDecoder.Decode("ᓜᓋᒗᓍᓋ"));
        try
        {
            if (!System.IO.File.Exists(databasePath))
                CreateTable();
            // HasEntries is set only here, from the table as it stands before the pruning below.
            // ClearAll and DeleteOldRecords do not update it afterwards.
            hasEntries = (GetNames().Count > 0);
            DeleteOldRecords();
        }
        catch (SQLiteException fe)
        {
            Logger.LogError(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒫᓕᓘᓌᓔᓎᓛᒭᓋᒶᓐᓛᒉᓌᓝᓘᓛᒣᒉ") + fe.Message);
            throw;
        }
    }

    // forces the static initialization to run early in program startup
    public static void Prime() { }

    static bool hasEntries;

    public static bool HasEntries
    {
        get { return hasEntries; }
    }

    public static System.Collections.Generic.List<string> GetNames()
    {
        // gets a list of all the distinct names

        SQLiteCommand com = null;
        SQLiteConnection con = null;
        SQLiteDataReader reader = null;

        System.Collections.Generic.List<string> myList = new System.Collections.Generic.List<string>();
        bool needToRecreate = false;
        try
        {
            // Every name is lowercased before it is returned, so callers compare against lowercase
            // text.
            com = new SQLiteCommand(StringDecoder.Decode("ᓜᓎᓕᓎᓌᓝᒉᓍᓒᓜᓝᓒᓗᓌᓝᒉᓜᓎᓕᓕᓎᓛᒉᓏᓛᓘᓖᒉᒲᓝᓎᓖᒉᓘᓛᓍᓎᓛᒉᓋᓢᒉᒼᓎᓕᓕᓎᓛᒉᓊᓜᓌ"));
            con = OpenConnection();
            com.Connection = con;
            reader = com.ExecuteReader();
            while (reader.Read())
            {
                string bl = reader.GetString(0);
                myList.Add(bl.ToLower());
            }
        }
        catch (SQLiteException sqex)
        {
            // if the file is corrupted, delete it and recreate it
            Logger.LogError(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒫᓕᓘᓌᓔᓎᓛᒭᓋᒶᓐᓛᒗᒰᓎᓝᒼᓎᓕᓕᓎᓛᓜᒣᒉ") + sqex.Message);
            // Rows read before the failure stay in myList and are still returned.
            needToRecreate = true;
        }
        finally
        {
            if (reader != null)
                reader.Close();
            if (com != null)
                com.Dispose();
            if (con != null)
                con.Close();
        }

        // do recreate stuff outside of reader-con so files aren't in use
        if (needToRecreate)
        {
            Logger.LogFatal(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒫᓕᓘᓌᓔᓎᓛᒭᓋᒶᓐᓛᒣᒉᓠᓒᓙᓒᓗᓐᒉᒭᒫ"));
            // File.Delete runs only after the finally block has closed the reader and connection.
            System.IO.File.Delete(databasePath);
            CreateTable();
        }

        return myList;
    }

    // removes records older than 30 days
    public static void DeleteOldRecords()
    { 
        SQLiteCommand com = null;
        SQLiteConnection con = null;
        try
        {
            // The one parameter is bound by index 0 to a cutoff 30 days back in local time. For
            // example, with now at 10:00 on day 31, the cutoff is 10:00 on day 1.
            com = new SQLiteCommand(StringDecoder.Decode("ᓍᓎᓕᓎᓝᓎᒉᓏᓛᓘᓖᒉᒲᓝᓎᓖᒉᓠᓑᓎᓛᓎᒉᒮᓗᓍᒉᒥᒧᒉᓗᓞᓕᓕᒉᓊᓗᓍᒉᒮᓗᓍᒉᒥᒉᒩᒮᓗᓍ"));
            com.Parameters.Add(new SQLiteParameter(StringDecoder.Decode("ᒩᒮᓗᓍ"), DbType.DateTime));
            DateTime dt = DateTime.Now - TimeSpan.FromDays(30);
            com.Parameters[0].Value = dt;
            con = OpenConnection();
            com.Connection = con;
            com.ExecuteNonQuery();
        }
        catch (SQLiteException sqex)
        {
            Logger.LogError(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒫᓕᓘᓌᓔᓎᓛᒭᓋᒶᓐᓛᒗᒻᓎᓖᓘᓟᓎᒸᓕᓍᒲᓝᓎᓖᓜᒣᒉ") + sqex.Message);
            throw;
        }
        finally
        {
            if (com != null)
                com.Dispose();
            if (con != null)
                con.Close();
        }
    }

    // deletes every record in the table
    public static void ClearAll()
    {
        // clears the table content
        SQLiteCommand com = null;
        SQLiteConnection con = null;
        try
        {
            com = new SQLiteCommand(StringDecoder.Decode("ᓍᓎᓕᓎᓝᓎᒉᓏᓛᓘᓖᒉᒲᓝᓎᓖ"));
            con = OpenConnection();
            com.Connection = con;
            com.ExecuteNonQuery();
        }
        catch (SQLiteException sqex)
        {
            Logger.LogError(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒫᓕᓘᓌᓔᓎᓛᒭᓋᒶᓐᓛᒗᒬᓕᓎᓊᓛᒣᒉ") + sqex.Message);
            throw;
        }
        finally
        {
            if (com != null)
                com.Dispose();
            if (con != null)
                con.Close();
        }
    }

    // opens the database
    public static SQLiteConnection OpenConnection()
    {
        // Returns null instead of throwing when the open fails. The error is logged, and callers
        // receive the null connection.
        SQLiteConnection con = null;

        System.Text.StringBuilder builder = new System.Text.StringBuilder(256);
        builder.AppendFormat(
            StringDecoder.Decode("ᒭᓊᓝᓊᒉᒼᓘᓞᓛᓌᓎᒦᓤᒙᓦᒤᒾᒽᒯᒡᒮᓗᓌᓘᓍᓒᓗᓐᒦᒽᓛᓞᓎᒤᒿᓎᓛᓜᓒᓘᓗᒦᒜᒤᒼᓢᓗᓌᓑᓛᓘᓗᓘᓞᓜᒦᒸᓏᓏᒤᒬᓊᓌᓑᓎᒉᒼᓒᓣᓎᒦᒛᒙᒙᒙᒙ"), databasePath);
        // The extra setting is appended only when the file is missing, so the first open creates
        // it.
        bool exists = System.IO.File.Exists(databasePath);
        if (!exists)
            builder.Append(StringDecoder.Decode("ᒤᒷᓎᓠᒦᒽᓛᓞᓎ"));// to create the database
        try
        {
            con = new SQLiteConnection(builder.ToString());
            con.Open();
        }
        catch (SQLiteException sqex)
        {
            Logger.LogError(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒫᓕᓘᓌᓔᓎᓛᒭᓋᒶᓐᓛᒗᒰᓎᓝᒬᓘᓗᓗᓎᓌᓝᓒᓘᓗᒣᒉ") + sqex.Message);
            con = null;
        }

        return con;
    }

    /// <summary>
    /// Called only when the database file does not yet exist, from the static constructor or after
    /// a corrupt file has been deleted.
    /// </summary>
    static void CreateTable()
    {
        // creates the db
        // create db/table
        SQLiteCommand com = null;
        SQLiteConnection con = null;
        try
        {
            com = new SQLiteCommand(StringDecoder.Decode("ᓌᓛᓎᓊᓝᓎᒉᓝᓊᓋᓕᓎᒉᒲᓝᓎᓖᒉᒑᒲᓝᓎᓖᒲᓍᒉᓟᓊᓛᓌᓑᓊᓛᒑᒜᒛᒒᒉᓙᓛᓒᓖᓊᓛᓢᒉᓔᓎᓢᒕᒉᒼᓎᓕᓕᓎᓛᒉᓗᓟᓊᓛᓌᓑᓊᓛᒑᒡᒙᒒᒕᒉᒮᓗᓍᒉᓍᓊᓝᓎᓝᓒᓖᓎᒒ"));
            con = OpenConnection();
            com.Connection = con;
            com.ExecuteNonQuery();
        }
        catch (SQLiteException sqex)
        {
            Logger.LogError(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒫᓕᓘᓌᓔᓎᓛᒭᓋᒶᓐᓛᒗᒬᓛᓎᓊᓝᓎᒽᓊᓋᓕᓎᒣᒉ") + sqex.Message);
            throw;
        }
        finally
        {
            if (com != null)
                com.Dispose();
            if (con != null)
                con.Close();
        }
    }
}
