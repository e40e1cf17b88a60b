/*
 * Stores eBay item records in a local SQLite file and rebuilds item objects from the stored rows.
 * The static constructor sets the file path, creates the file if it is missing and builds five
 * command pools. It then runs a timed write, a schema check and two purges, and if any of these
 * throws, it deletes the file and creates it again. Each public operation takes a pooled command,
 * binds its parameters by position and opens a new connection through GetConnection. In finally it
 * detaches and returns the command, then closes the connection. Get, Split and string helpers
 * flatten nested item fields for writing, and Set helpers with MakeAmount rebuild them on load.
 */
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;

using System.Data;
using System.Data.SQLite;

using eBay.Service.Core.Soap;
using ZalvoTra;
using eBay.Service.Core.Sdk;

/// <summary>
/// Has only static members, so all callers share one path, one set of command pools and one warning
/// flag. Its static constructor runs before the first use of any member.
/// </summary>
internal

static class ItemDatabase
{
    /// <summary>
    /// Has an empty body, but calling it still runs the static constructor. The database setup,
    /// purges and any recreation then happen at a moment the caller picks, not on the first save or
    /// load.
    /// </summary>
    public static void Preload()
    {

    }

    /// <summary>
    /// Set after SaveItem logs its first non-constraint insert failure, so later failures of that
    /// kind are not logged again. Nothing in this class resets it, so it stays set for the life of
    /// the process.
    /// </summary>
    static bool haveWarnedError = false;

    /// <summary>
    /// Full path of the database file, set once in the static constructor. GetConnection and
    /// DeleteAndRecreateDB both read it, and GetConnection also checks whether the file exists when
    /// it connects.
    /// </summary>
    static String pathToDB;

    /// <summary>
    /// Each pool hands out a command through AcquireCommand and takes it back through
    /// ReleaseCommand. Each of the update, insert, fetch, timestamp and delete methods uses one of
    /// these. The parameter and column positions of each command must match the positions that its
    /// method binds or reads.
    /// </summary>
    static SqliteCommandFactory m_preparedUpsertItem;
    static ResultCommandFactory m_preparedInsertItem;
    static WriteCommandPool m_preparedFetchItem;
    static ReadCommandPool m_preparedFetchItemTimestamp;
    static DeleteItemCommand m_preparedDeleteItem;

    /// <summary>
    /// Runs in two stages. Failures while creating the file or building the pools are logged and
    /// rethrown; because this is a static constructor, every later use of the class then fails with
    /// a TypeInitializationException. Failures in the maintenance stage are treated as a damaged
    /// database and handled by deleting and recreating the file.
    /// </summary>
    static ItemDatabase()
    {
        // The file name is decoded at run time and joined to AppPaths.DataDirectory, and the path
        // stays fixed for the rest of the process.
        pathToDB = Path.Combine(AppPaths.DataDirectory, StringDecoder.Decode("ᓒᓝᒗᓍᓋ"));

        try
        {
            // Only a missing file triggers creation here. An existing file whose table lacks the
            // expected column is caught later by CheckSchema.
            if (File.Exists(pathToDB) == false)
                CreateNewDB();

            // The pools are built only after the file is known to exist. A SQLiteException thrown
            // while building them is logged and rethrown by the catch below.
            m_preparedUpsertItem = new SqliteCommandFactory();
            m_preparedInsertItem = new ResultCommandFactory();
            m_preparedFetchItem = new WriteCommandPool();
            m_preparedFetchItemTimestamp = new ReadCommandPool();
            m_preparedDeleteItem = new DeleteItemCommand();
        }
        catch (SQLiteException e)
        {
            Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒉᓌᓝᓘᓛᒉᓌᓖᓍᒹᓘᓘᓕᓜᒣᒉ") + e.Message);
            throw;
        }

        try
        {
            // The timed write and the schema check run before the purges, so a file that lacks the
            // expected column is replaced before any purge runs on it. Any exception that escapes
            // these four calls reaches the catch below. That includes the IndexOutOfRangeException
            // from CheckSchema and the errors the purges rethrow.
            BenchmarkWrite();
            CheckSchema();
            PurgeEndedItems();
            PurgeItemsOlderThan3Months();
        }
        catch (Exception e)
        {
            Logger.LogError(String.Format(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒉᓌᓝᓘᓛᒣᒉᓤᒙᓦᒕᒉᓛᓎᓌᓛᓎᓊᓝᓒᓗᓐᒉᓍᓋ"), e.Message));
            // Deletes the file and builds empty tables, so every stored item is lost. The command
            // pools built earlier are kept as they are.
            DeleteAndRecreateDB();
        }
    }

    /// <summary>
    /// Runs one decoded command on a new connection and logs how long ExecuteNonQuery took, in
    /// milliseconds, measured with DateTime.Now before and after the call. SQLite errors are only
    /// logged here, so a failed timed write alone does not make the static constructor recreate the
    /// file. Other exception types do propagate.
    /// </summary>
    public static void BenchmarkWrite()
    {
        SQLiteCommand cmd = null;
        SQLiteConnection cnn = null;

        try
        {
            cmd = new SQLiteCommand(StringDecoder.Decode("ᓟᓊᓌᓞᓞᓖ"));
            cnn = GetConnection();
            cmd.Connection = cnn;
            DateTime started = DateTime.Now;
            cmd.ExecuteNonQuery();
            TimeSpan elapsed = DateTime.Now - started;
            Logger.LogFatal(String.Format(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒿᓊᓌᓞᓞᓖᒉᓝᓘᓘᓔᒉᓤᒙᓦᒉᓖᓜᓎᓌᓜ"), elapsed.TotalMilliseconds));
        }
        catch (SQLiteException e)
        {
            Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒿᓊᓌᓞᓞᓖᒣᒉ") + e.Message);
        }
        finally
        {
            // The command is disposed before the connection is closed. The null checks cover an
            // exception thrown before either variable was assigned.
            if (cmd != null)
                cmd.Dispose();
            if (cnn != null)
                cnn.Close();
        }
    }

    // fails when the table lacks the column of the current format
    static void CheckSchema()
    {
        // Reads only the table's column metadata, using CommandBehavior.SchemaOnly, so no rows are
        // fetched however large the table is. Exceptions are not caught here; they reach the
        // static constructor, which recreates the database.
        SQLiteCommand cmd = null;
        SQLiteConnection cnn = null;
        SQLiteDataReader r = null;

        try
        {
            cmd = new SQLiteCommand(StringDecoder.Decode("ᓜᓎᓕᓎᓌᓝᒉᒓᒉᓏᓛᓘᓖᒉᒲᓝᓎᓖ"));
            cnn = GetConnection();
            cmd.Connection = cnn;
            r = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
            int ordinal = r.GetOrdinal(StringDecoder.Decode("ᒱᓊᓟᓎᒯᓒᓗᓊᓕᒭᓎᓝᓊᓒᓕᓜ"));
            // The -1 test turns a missing column into an IndexOutOfRangeException with a decoded
            // message, which the static constructor handles like any other failed check.
            if (ordinal == -1)
                throw new IndexOutOfRangeException(StringDecoder.Decode("ᒶᓒᓜᓜᓒᓗᓐᒉᒱᓊᓟᓎᒯᓒᓗᓊᓕᒭᓎᓝᓊᓒᓕᓜ"));
        }
        finally
        {
            // Resources are released in reverse order of creation: reader, then command, then
            // connection.
            if (r != null)
                r.Dispose();
            if (cmd != null)
                cmd.Dispose();
            if (cnn != null)
                cnn.Close();
        }
    }

    // called when database is compromised
    static void DeleteAndRecreateDB()
    {
        // The file is deleted rather than altered, so every stored item is discarded. CreateNewDB
        // then connects through GetConnection, which builds a different connect string when the
        // file is absent.
        File.Delete(pathToDB);

        CreateNewDB();
    }

    /// <summary>
    /// Runs one decoded command whose single DbType.DateTime parameter is bound to the current
    /// local time, and returns the row count from ExecuteNonQuery. Errors are logged and rethrown,
    /// so at startup they lead to the database being recreated.
    /// </summary>
    static int PurgeEndedItems()
    {
        SQLiteCommand cmd = null;
        SQLiteConnection cnn = null;

        try
        {
            cmd = new SQLiteCommand(StringDecoder.Decode("ᓍᓎᓕᓎᓝᓎᒉᓏᓛᓘᓖᒉᒲᓝᓎᓖᒉᓠᓑᓎᓛᓎᒉᒮᓗᓍᒽᓒᓖᓎᒉᒥᒉᒩᒮᓗᓍᒽᓒᓖᓎ"));
            cmd.Parameters.Add(new SQLiteParameter(StringDecoder.Decode("ᒩᒮᓗᓍᒽᓒᓖᓎ"), System.Data.DbType.DateTime));
            cmd.Parameters[0].Value = DateTime.Now;

            cnn = GetConnection();
            cmd.Connection = cnn;

            return cmd.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒻᓎᓖᓘᓟᓎᒮᓗᓍᓎᓍᒲᓝᓎᓖᓜᒣᒉ") + e.Message);
            throw;
        }
        finally
        {
            if (cmd != null)
                cmd.Dispose();
            if (cnn != null)
                cnn.Close();
        }
    }

    /// <summary>
    /// Built the same way as PurgeEndedItems. Apart from the command text, only the parameter value
    /// differs: it is 90 days before now. For example, a call made at noon binds noon of the day 90
    /// days (2160 hours) earlier.
    /// </summary>
    static int PurgeItemsOlderThan3Months()
    {
        SQLiteCommand cmd = null;
        SQLiteConnection cnn = null;

        try
        {
            cmd = new SQLiteCommand(StringDecoder.Decode("ᓍᓎᓕᓎᓝᓎᒉᓏᓛᓘᓖᒉᒲᓝᓎᓖᒉᓠᓑᓎᓛᓎᒉᒲᓗᓜᓎᓛᓝᒽᓒᓖᓎᒉᒥᒉᒩᒲᓗᓜᓎᓛᓝᒽᓒᓖᓎ"));
            cmd.Parameters.Add(new SQLiteParameter(StringDecoder.Decode("ᒩᒲᓗᓜᓎᓛᓝᒽᓒᓖᓎ"), System.Data.DbType.DateTime));
            cmd.Parameters[0].Value = DateTime.Now - TimeSpan.FromDays(90);

            cnn = GetConnection();
            cmd.Connection = cnn;

            return cmd.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒻᓎᓖᓘᓟᓎᒸᓕᓍᒲᓝᓎᓖᓜᒣᒉ") + e.Message);
            throw;
        }
        finally
        {
            if (cmd != null)
                cmd.Dispose();
            if (cnn != null)
                cnn.Close();
        }
    }

    // this creates a DB with the correct tables
    static void CreateNewDB()
    {
        SQLiteCommand cmd = null;
        SQLiteConnection cnn = null;
        try
        {
            // The whole table definition is one decoded command, run on a connection from
            // GetConnection. Because this method runs only when the file is missing or was just
            // deleted, GetConnection appends its extra decoded option to the connect string.
            cmd = new SQLiteCommand(StringDecoder.Decode("ᓌᓛᓎᓊᓝᓎᒉᓝᓊᓋᓕᓎᒉᒲᓝᓎᓖᒉᒑᒲᓝᓎᓖᒲᓍᒉᓟᓊᓛᓌᓑᓊᓛᒑᒜᒛᒒᒉᓙᓛᓒᓖᓊᓛᓢᒉᓔᓎᓢᒕᒉᒼᓒᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒉᓋᓘᓘᓕᒕᒉᒼᓒᓝᓎᒉᓜᓖᓊᓕᓕᓒᓗᓝᒕᒉᒬᓞᓛᓛᓎᓗᓌᓢᒼᓙᓎᓌᓒᓏᓒᓎᓍᒉᓋᓘᓘᓕᒕᒉᒬᓞᓛᓛᓎᓗᓌᓢᒉᓜᓖᓊᓕᓕᓒᓗᓝᒕᒉᒫᓒᓍᒬᓘᓞᓗᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍᒉᓋᓘᓘᓕᒕᒉᒫᓒᓍᒬᓘᓞᓗᓝᒉᓒᓗᓝᒕᒉᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒉᓍᓘᓞᓋᓕᓎᒕᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒉᓜᓖᓊᓕᓕᓒᓗᓝᒕᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒉᓍᓘᓞᓋᓕᓎᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒉᓜᓖᓊᓕᓕᓒᓗᓝᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒉᓍᓘᓞᓋᓕᓎᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒉᓜᓖᓊᓕᓕᓒᓗᓝᒕᒉᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒉᓍᓘᓞᓋᓕᓎᒕᒉᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒉᓜᓖᓊᓕᓕᓒᓗᓝᒕᒉᒮᓗᓍᒽᓒᓖᓎᒉᓍᓊᓝᓎᓝᓒᓖᓎᒕᒉᒹᓒᓌᓝᓞᓛᓎᒭᓎᓝᓊᓒᓕᓜᒉᓗᓝᓎᓡᓝᒕᒉᒹᓛᓘᓍᓞᓌᓝᒵᓒᓜᓝᓒᓗᓐᒭᓎᓝᓊᓒᓕᓜᒉᓗᓝᓎᓡᓝᒕᒉᒼᓝᓊᓛᓝᒽᓒᓖᓎᒉᓍᓊᓝᓎᓝᓒᓖᓎᒕᒉᒼᓞᓋᒽᓒᓝᓕᓎᒉᓗᓟᓊᓛᓌᓑᓊᓛᒑᒛᒞᒟᒒᒕᒉᒽᓒᓝᓕᓎᒉᓗᓟᓊᓛᓌᓑᓊᓛᒑᒛᒞᒟᒒᒕᒉᒹᓊᓢᓖᓎᓗᓝᒶᓎᓝᓑᓘᓍᓜᒉᓗᓝᓎᓡᓝᒕᒉᒼᓎᓕᓕᓎᓛᒉᓗᓟᓊᓛᓌᓑᓊᓛᒑᒡᒙᒒᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒉᓋᓘᓘᓕᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒉᓒᓗᓝᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒉᓋᓘᓘᓕᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒉᓋᓘᓘᓕᒕᒉᒫᓒᓍᓍᓎᓛᓜᒉᓗᓝᓎᓡᓝᒕᒉᒱᓊᓟᓎᒯᓒᓗᓊᓕᒭᓎᓝᓊᓒᓕᓜᒉᓋᓘᓘᓕᒕᒉᒪᓗᓢᒉᓗᓝᓎᓡᓝᒕᒉᒲᓗᓜᓎᓛᓝᒽᓒᓖᓎᒉᒭᓊᓝᓎᒽᓒᓖᓎᒒ"));

            cnn = GetConnection();
            cmd.Connection = cnn;
            cmd.ExecuteNonQuery();
        } catch (SQLiteException e)
        {
            Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒬᓛᓎᓊᓝᓎᒽᓊᓋᓕᓎᒣᒉ") + e.Message);
            // SQLite errors are logged and rethrown, so a failure here during DeleteAndRecreateDB
            // escapes the static constructor's catch.
            throw;
        }
        finally
        {
            if (cmd != null)
                cmd.Dispose();
            if (cnn != null)
                cnn.Close();
        }
    }

    /// <summary>
    /// Tries the update first and inserts only when the update reports zero affected rows. The
    /// update also returns zero after a SQLite error of its own, so an insert is tried in that case
    /// too. A constraint failure on insert is taken to mean the row exists, so the update runs once
    /// more and its result is ignored. Other SQLite insert errors are logged once per process and
    /// not rethrown.
    /// </summary>
    public static void SaveItem(eBayItem item)
    {
        if (UpdateEBayItem(item) == 0)
        {
            try
            {
                InsertNewItem(item);
            }
            catch (SQLiteException e)
            {
                // Masking with 0xff keeps the primary SQLite result code, so extended constraint
                // codes such as a unique or primary-key violation still compare equal to
                // Constraint.
                if ((e.ErrorCode & 0xff) == (int)SQLiteErrorCode.Constraint)
                    UpdateEBayItem(item);
                else if (haveWarnedError == false)
                {
                    Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒪᓍᓍᒣᒉ") + e.Message);
                    haveWarnedError = true;
                }
            }
        }
    }

    /// <summary>
    /// Binds 30 parameters by position and returns the affected-row count, or 0 after logging a
    /// SQLite error. The item ID is bound last. InsertNewItem binds the same field values in the
    /// same order, but with the ID first and a timestamp last, so the two lists must be changed
    /// together.
    /// </summary>
    private static int UpdateEBayItem(eBayItem item)
    {
        SQLiteCommand cmd = null;
        SQLiteConnection cnn = null;

        try
        {
            // The command is taken from the pool before the connection opens. If GetConnection
            // throws, finally still returns the command to the pool.
            cmd = m_preparedUpsertItem.AcquireCommand();

            // Indexes follow the command's parameter order. Adding or moving a field shifts every
            // later index here, in InsertNewItem and in the column reads of LoadItem.
            int parameterCnt = 0;
            cmd.Parameters[parameterCnt++].Value = item.SiteSpecified;
            cmd.Parameters[parameterCnt++].Value = item.Site;
            cmd.Parameters[parameterCnt++].Value = item.CurrencySpecified;
            cmd.Parameters[parameterCnt++].Value = item.GetCurrencyCode();
            bool haveSpecified;
            short currencyType;
            int count;
            // Each Get helper returns a presence flag or a currency code along with its value,
            // because missing objects are written as zeros, not nulls.
            GetBidCount(item, out haveSpecified, out count);
            cmd.Parameters[parameterCnt++].Value = haveSpecified;
            cmd.Parameters[parameterCnt++].Value = count;
            double value;
            GetBuyItNowPrice(item, out value, out currencyType);
            cmd.Parameters[parameterCnt++].Value = value;
            cmd.Parameters[parameterCnt++].Value = currencyType;
            GetConvertedBuyItNowPrice(item, out value, out currencyType);
            cmd.Parameters[parameterCnt++].Value = value;
            cmd.Parameters[parameterCnt++].Value = currencyType;
            GetConvertedCurrentPrice(item, out value, out currencyType);
            cmd.Parameters[parameterCnt++].Value = value;
            cmd.Parameters[parameterCnt++].Value = currencyType;
            GetCurrentPrice(item, out value, out currencyType);
            cmd.Parameters[parameterCnt++].Value = value;
            cmd.Parameters[parameterCnt++].Value = currencyType;
            cmd.Parameters[parameterCnt++].Value = item.GetEndTime();
            cmd.Parameters[parameterCnt++].Value = PictureDetailsString(item);
            cmd.Parameters[parameterCnt++].Value = ProductListingDetailsString(item);
            cmd.Parameters[parameterCnt++].Value = item.GetStartTime();
            cmd.Parameters[parameterCnt++].Value = item.GetSubTitle();
            cmd.Parameters[parameterCnt++].Value = item.Title;
            cmd.Parameters[parameterCnt++].Value = PaymentMethodsString(item);
            cmd.Parameters[parameterCnt++].Value = item.GetSellerUserId();
            GetSellerFeedback(item, out haveSpecified, out count);
            cmd.Parameters[parameterCnt++].Value = haveSpecified;
            cmd.Parameters[parameterCnt++].Value = count;
            bool sellerFeedbackPrivate;
            GetSellerFeedbackPrivate(item, out haveSpecified, out sellerFeedbackPrivate);
            cmd.Parameters[parameterCnt++].Value = haveSpecified;
            cmd.Parameters[parameterCnt++].Value = sellerFeedbackPrivate;
            // Written with a constant decoded string. LoadItem steps over this column without
            // reading it.
            cmd.Parameters[parameterCnt++].Value = StringDecoder.Decode("");
            cmd.Parameters[parameterCnt++].Value = item.HaveFinalDetails;
            cmd.Parameters[parameterCnt++].Value = EntireAnyString(item);
            // Bound last, so the command must take the item ID as its final parameter, at index
            // 29.
            cmd.Parameters[parameterCnt++].Value = item.ItemID;
            cnn = GetConnection();
            cmd.Connection = cnn;

            return cmd.ExecuteNonQuery();
        }
        catch (SQLiteException e2)
        {
            Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒾᓙᓍᓊᓝᓎᒣᒉ") + e2.Message);
            // Returning 0 on failure sends SaveItem on to InsertNewItem, the same path taken for
            // an item that is not yet stored.
            return 0;
        }
        finally
        {
            if (cmd != null)
            {
                // The command is detached before it goes back to the pool because its connection
                // is closed just below. The pool can then hand the command out again with a new
                // connection.
                cmd.Connection = null;
                m_preparedUpsertItem.ReleaseCommand(cmd);
            }
            if (cnn != null)
                cnn.Close();
        }
    }

    /// <summary>
    /// Binds the same field values as UpdateEBayItem, but with the item ID at index 0 and the
    /// current local time at index 29. It runs the command without reading the row count.
    /// </summary>
    static void InsertNewItem(eBayItem item)
    {
        SQLiteCommand cmd = null;
        SQLiteConnection cnn = null;

        try
        {
            cmd = m_preparedInsertItem.AcquireCommand();

            int parameterCnt = 0;
            cmd.Parameters[parameterCnt++].Value = item.ItemID;
            cmd.Parameters[parameterCnt++].Value = item.SiteSpecified;
            cmd.Parameters[parameterCnt++].Value = item.Site;
            cmd.Parameters[parameterCnt++].Value = item.CurrencySpecified;
            cmd.Parameters[parameterCnt++].Value = item.GetCurrencyCode();
            bool haveSpecified;
            short currencyType;
            int count;
            GetBidCount(item, out haveSpecified, out count);
            cmd.Parameters[parameterCnt++].Value = haveSpecified;
            cmd.Parameters[parameterCnt++].Value = count;
            double value;
            GetBuyItNowPrice(item, out value, out currencyType);
            cmd.Parameters[parameterCnt++].Value = value;
            cmd.Parameters[parameterCnt++].Value = currencyType;
            GetConvertedBuyItNowPrice(item, out value, out currencyType);
            cmd.Parameters[parameterCnt++].Value = value;
            cmd.Parameters[parameterCnt++].Value = currencyType;
            GetConvertedCurrentPrice(item, out value, out currencyType);
            cmd.Parameters[parameterCnt++].Value = value;
            cmd.Parameters[parameterCnt++].Value = currencyType;
            GetCurrentPrice(item, out value, out currencyType);
            cmd.Parameters[parameterCnt++].Value = value;
            cmd.Parameters[parameterCnt++].Value = currencyType;
            cmd.Parameters[parameterCnt++].Value = item.GetEndTime();
            cmd.Parameters[parameterCnt++].Value = PictureDetailsString(item);
            cmd.Parameters[parameterCnt++].Value = ProductListingDetailsString(item);
            cmd.Parameters[parameterCnt++].Value = item.GetStartTime();
            cmd.Parameters[parameterCnt++].Value = item.GetSubTitle();
            cmd.Parameters[parameterCnt++].Value = item.Title;
            cmd.Parameters[parameterCnt++].Value = PaymentMethodsString(item);
            cmd.Parameters[parameterCnt++].Value = item.GetSellerUserId();
            GetSellerFeedback(item, out haveSpecified, out count);
            cmd.Parameters[parameterCnt++].Value = haveSpecified;
            cmd.Parameters[parameterCnt++].Value = count;
            bool sellerFeedbackPrivate;
            GetSellerFeedbackPrivate(item, out haveSpecified, out sellerFeedbackPrivate);
            cmd.Parameters[parameterCnt++].Value = haveSpecified;
            cmd.Parameters[parameterCnt++].Value = sellerFeedbackPrivate;
            cmd.Parameters[parameterCnt++].Value = StringDecoder.Decode("");
            cmd.Parameters[parameterCnt++].Value = item.HaveFinalDetails;
            cmd.Parameters[parameterCnt++].Value = EntireAnyString(item);
            // Only the insert binds a time value; UpdateEBayItem has no matching parameter.
            cmd.Parameters[parameterCnt++].Value = DateTime.Now;
            cnn = GetConnection();
            cmd.Connection = cnn;

            cmd.ExecuteNonQuery();
        }
        catch (SQLiteException e)
        {
            // SaveItem handles constraint failures by updating, so they are rethrown without
            // logging. Every other SQLite error is logged and then rethrown.
            if ((e.ErrorCode & 0xff) != (int)SQLiteErrorCode.Constraint)
                Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒲᓗᓜᓎᓛᓝᒣᒉ") + e.Message);
            throw;
        }
        finally
        {
            if (cmd != null)
            {
                cmd.Connection = null;
                m_preparedInsertItem.ReleaseCommand(cmd);
            }
            if (cnn != null)
                cnn.Close();
        }
    }

    // string is key
    public static eBayItem LoadItem(string ItemID)
    {
        // Returns a rebuilt item for the ID, or null both when no row matches and when any
        // exception occurs. A caller therefore cannot tell a missing item from a failed read.
        SQLiteCommand cmd = null;
        SQLiteConnection cnn = null;
        SQLiteDataReader r = null;

        try
        {
            // Only parameter 0 is bound, to the ID. Every read below uses a running index instead
            // of a column name, so the columns must come back in the order InsertNewItem binds its
            // parameters.
            cmd = m_preparedFetchItem.AcquireCommand();

            cmd.Parameters[0].Value = ItemID;
            cnn = GetConnection();
            cmd.Connection = cnn;

            eBayItem item = new eBayItem();

            int cntr = 0;
            r = cmd.ExecuteReader();
            // Only the first row is used. When there is no row, null is returned before any field
            // is set.
            if (r.Read() == false)
                return null;
            item.ItemID = r.GetString(cntr++);
            bool haveSpecified;
            double value;
            short typeInt16;
            string typeString;
            Int32 typeInt32;
            DateTime d;

            // Each presence flag is read just before its value and passed with it to a Set helper,
            // which restores both the value and its Specified flag.
            haveSpecified = r.GetBoolean(cntr++);
            typeInt16 = r.GetInt16(cntr++);
            SetSite(item, haveSpecified, (SiteCodeType)typeInt16);
            haveSpecified = r.GetBoolean(cntr++);
            typeInt16 = r.GetInt16(cntr++);
            SetCurrency(item, haveSpecified, (CurrencyCodeType)typeInt16);
            haveSpecified = r.GetBoolean(cntr++);
            typeInt32 = r.GetInt32(cntr++);
            SetBidCount(item, haveSpecified, typeInt32);

            // Prices are always rebuilt with MakeAmount, even when they were saved from a missing
            // amount. For example, a null BuyItNowPrice saved as 0 and 0 comes back as an
            // AmountType with Value 0 and currencyID (CurrencyCodeType)0, not as null.
            value = r.GetDouble(cntr++);
            typeInt16 = r.GetInt16(cntr++);
            SetBuyItNowPrice(item, value, typeInt16);
            value = r.GetDouble(cntr++);
            typeInt16 = r.GetInt16(cntr++);
            SetConvertedBuyItNowPrice(item, value, typeInt16);
            value = r.GetDouble(cntr++);
            typeInt16 = r.GetInt16(cntr++);
            SetConvertedCurrentPrice(item, value, typeInt16);
            value = r.GetDouble(cntr++);
            typeInt16 = r.GetInt16(cntr++);
            SetCurrentPrice(item, value, typeInt16);
            // Both time setters mark their value as specified unconditionally, so a loaded item
            // always has an end time and a start time set.
            d = r.GetDateTime(cntr++);
            SetEndTime(item, d);
            typeString = r.GetString(cntr++);
            SetPictureDetails(item, typeString);
            typeString = r.GetString(cntr++);
            SetProductListingDetails(item, typeString);
            d = r.GetDateTime(cntr++);
            SetStartTime(item, d);
            item.SetSubTitle(r.GetString(cntr++));
            item.Title = r.GetString(cntr++);
            typeString = r.GetString(cntr++);
            SetPaymentMethods(item, typeString);
            typeString = r.GetString(cntr++);
            SetSellerUserId(item, typeString);
            haveSpecified = r.GetBoolean(cntr++);
            typeInt32 = r.GetInt32(cntr++);
            SetSellerFeedback(item, haveSpecified, typeInt32);
            haveSpecified = r.GetBoolean(cntr++);
            bool flag = r.GetBoolean(cntr++);
            SetSellerFeedbackPrivate(item, haveSpecified, flag);

            // Skips the column that the save methods fill with a constant decoded string.
            cntr++;

            haveSpecified = r.GetBoolean(cntr++);
            item.HaveFinalDetails = haveSpecified;
            typeString = r.GetString(cntr++);
            SetEntireAny(item, typeString);

            return item;
        }
        catch (Exception e)
        {
            // Catches every exception type, including cast or decryption failures inside the Set
            // helpers, then logs it and treats the item as not found.
            Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒰᓎᓝᒣᒉ") + e.Message);
            return null;
        }
        finally
        {
            // The reader is closed first, then the command is detached and returned to the pool,
            // and the connection is closed last.
            if (r != null)
                r.Close();
            if (cmd != null)
            {
                cmd.Connection = null;
                m_preparedFetchItem.ReleaseCommand(cmd);
            }
            if (cnn != null)
                cnn.Close();
        }
    }

    /// <summary>
    /// Returns the value the timestamp command yields for the ID, or DateTime.MinValue when
    /// ExecuteScalar returns null because no row matched. Unlike LoadItem, it logs errors and
    /// rethrows them.
    /// </summary>
    public static DateTime GetStoredTime(string ItemID)
    {
        SQLiteCommand cmd = null;
        SQLiteConnection cnn = null;

        try
        {
            cmd = m_preparedFetchItemTimestamp.AcquireCommand();

            cmd.Parameters[0].Value = ItemID;
            cnn = GetConnection();
            cmd.Connection = cnn;

            Object o = cmd.ExecuteScalar();
            // The cast assumes any non-null result is a DateTime. Any other type raises
            // InvalidCastException, which the catch logs and rethrows.
            return o == null ? DateTime.MinValue : (DateTime)o;
        }
        catch (Exception e)
        {
            Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒰᓎᓝᒲᓗᓜᓎᓛᓝᒽᓒᓖᓎᒣᒉ") + e.Message);
            throw;
        }
        finally
        {
            if (cmd != null)
            {
                cmd.Connection = null;
                m_preparedFetchItemTimestamp.ReleaseCommand(cmd);
            }
            if (cnn != null)
                cnn.Close();
        }
    }

    /// <summary>
    /// Runs the command from m_preparedDeleteItem with the ID as its only parameter and returns the
    /// count from ExecuteNonQuery. Errors are logged and rethrown.
    /// </summary>
    public static int DeleteItem(string ItemID)
    {
        SQLiteCommand cmd = null;
        SQLiteConnection cnn = null;

        try
        {
            cmd = m_preparedDeleteItem.AcquireCommand();

            cmd.Parameters[0].Value = ItemID;
            cnn = GetConnection();
            cmd.Connection = cnn;

            return cmd.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒻᓎᓖᓘᓟᓎᒣᒉ") + e.Message);
            throw;
        }
        finally
        {
            if (cmd != null)
            {
                cmd.Connection = null;
                m_preparedDeleteItem.ReleaseCommand(cmd);
            }
            if (cnn != null)
                cnn.Close();
        }
    }

    /// <summary>
    /// Opens and returns a new connection on every call. The caller owns it and must close it,
    /// which every method here does in finally. The connect string is a decoded format with
    /// pathToDB as its only argument.
    /// </summary>
    static SQLiteConnection GetConnection()
    {
        SQLiteConnection cnn = null;

        StringBuilder connectString = new StringBuilder(256);
        connectString.AppendFormat(StringDecoder.Decode("ᒭᓊᓝᓊᒉᒼᓘᓞᓛᓌᓎᒦᓤᒙᓦᒤᒾᒽᒯᒡᒮᓗᓌᓘᓍᓒᓗᓐᒦᒽᓛᓞᓎᒤᒿᓎᓛᓜᓒᓘᓗᒦᒜᒤᒼᓢᓗᓌᓑᓛᓘᓗᓘᓞᓜᒦᒸᓏᓏᒤᒬᓊᓌᓑᓎᒉᒼᓒᓣᓎᒦᒚᒛᒙᒙᒙᒙ"), pathToDB);

        // When the file is absent, an extra decoded option is appended. CreateNewDB is only ever
        // called in that state.
        if (File.Exists(pathToDB) == false)
        {
            connectString.Append(StringDecoder.Decode("ᒤᒷᓎᓠᒦᒽᓛᓞᓎ"));
        }

        try
        {
            // Open failures are logged and rethrown. In that case nothing is returned, so the
            // caller's cnn stays null and its finally has no connection to close.
            cnn = new SQLiteConnection(connectString.ToString());
            cnn.Open();
        }
        catch (SQLiteException e)
        {
            Logger.LogError(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒭᓋᒶᓐᓛᒗᒰᓎᓝᒬᓘᓗᓗᓎᓌᓝᓒᓘᓗᒣᒉ") + e.Message);
            throw;
        }
        return cnn;
    }

    /// <summary>
    /// These internal accessors return the shared pool objects themselves, so code that uses them
    /// works on the same instances as the methods above.
    /// </summary>
    internal static SqliteCommandFactory GetUpsertCommands()
    {
        return m_preparedUpsertItem;
    }

    internal static ResultCommandFactory GetInsertCommands()
    {
        return m_preparedInsertItem;
    }

    internal static WriteCommandPool GetFetchItemCommands()
    {
        return m_preparedFetchItem;
    }

    internal static ReadCommandPool GetFetchTimestampCommands()
    {
        return m_preparedFetchItemTimestamp;
    }

    internal static DeleteItemCommand GetDeleteQuery()
    {
        return m_preparedDeleteItem;
    }

    /// <summary>
    /// Reports the bid count as absent, with count 0, both when SellingStatus is null and when
    /// BidCountSpecified is false, so both cases are stored the same way.
    /// </summary>
    static void GetBidCount(eBayItem item, out bool haveSpecified, out int count)
    {
        if (item.SellingStatus == null || !item.SellingStatus.BidCountSpecified)
        {
            haveSpecified = false;
            count = 0;
            return;
        }
        haveSpecified = true;
        count = item.SellingStatus.BidCount;
    }

    static void GetBuyItNowPrice(eBayItem item, out double value, out short currencyType)
    {
        AmountType amount = item.BuyItNowPrice;
        SplitAmount(amount, out value, out currencyType);
    }

    static void GetConvertedBuyItNowPrice(eBayItem item, out double value, out short currencyType)
    {
        // A null ListingDetails is treated like a null amount, so SplitAmount returns 0 and 0. The
        // next two getters guard SellingStatus the same way.
        AmountType amount = item.ListingDetails != null ? item.ListingDetails.ConvertedBuyItNowPrice : null;
        SplitAmount(amount, out value, out currencyType);
    }

    static void GetConvertedCurrentPrice(eBayItem item, out double value, out short currencyType)
    {
        AmountType amount = item.SellingStatus != null ? item.SellingStatus.ConvertedCurrentPrice : null;
        SplitAmount(amount, out value, out currencyType);
    }

    static void GetCurrentPrice(eBayItem item, out double value, out short currencyType)
    {
        AmountType amount = item.SellingStatus != null ? item.SellingStatus.CurrentPrice : null;
        SplitAmount(amount, out value, out currencyType);
    }

    /// <summary>
    /// Serializes the picture details through SerializationHelper with compression and returns the
    /// text it wrote into serialized by ref. SetPictureDetails reverses this with the same type and
    /// EncryptionKind, as do the product-listing and payment-method pairs, so each pair must keep
    /// the same settings.
    /// </summary>
    static string PictureDetailsString(eBayItem item)
    {
        string serialized = StringDecoder.Decode("");
        SerializationHelper.EncryptObjectWithFlag(item.PictureDetails, typeof(PictureDetailsType), EncryptionKind.Compressed, ref serialized, false);
        return serialized;
    }

    static string ProductListingDetailsString(eBayItem item)
    {
        string serialized = StringDecoder.Decode("");
        SerializationHelper.EncryptObjectWithFlag(item.ProductListingDetails, typeof(ProductListingDetailsType), EncryptionKind.Compressed, ref serialized, false);
        return serialized;
    }

    static string PaymentMethodsString(eBayItem item)
    {
        string serialized = StringDecoder.Decode("");
        SerializationHelper.EncryptObjectWithFlag(item.PaymentMethods, typeof(BuyerPaymentMethodCodeTypeCollection), EncryptionKind.Compressed, ref serialized, false);
        return serialized;
    }

    /// <summary>
    /// Accepts ItemType, which the eBayItem callers pass in. A null Seller and an unset
    /// FeedbackScoreSpecified are both stored as false and 0.
    /// </summary>
    static void GetSellerFeedback(ItemType item, out bool haveSpecified, out int score)
    {
        if (item.Seller == null || !item.Seller.FeedbackScoreSpecified)
        {
            haveSpecified = false;
            score = 0;
            return;
        }
        haveSpecified = true;
        score = item.Seller.FeedbackScore;
    }

    /// <summary>
    /// Sets both outputs to false in one assignment when Seller is null or the flag is unset. The
    /// stored presence flag tells this case apart from a value that really is false.
    /// </summary>
    static void GetSellerFeedbackPrivate(ItemType item, out bool haveSpecified, out bool feedbackPrivate)
    {
        if (item.Seller == null || !item.Seller.FeedbackPrivateSpecified)
        {
            haveSpecified = feedbackPrivate = false;
            return;
        }
        haveSpecified = true;
        feedbackPrivate = item.Seller.FeedbackPrivate;
    }

    /// <summary>
    /// Serializes item.Any only when eBayItem.GetSpecificsTag returns a result of non-zero length.
    /// Otherwise it returns the starting value of serialized unchanged.
    /// </summary>
    static string EntireAnyString(ItemType item)
    {
        string serialized = StringDecoder.Decode("");
        if (eBayItem.GetSpecificsTag(item).Length > 0)
            SerializationHelper.EncryptObjectWithFlag(item.Any, typeof(XmlElementCollection), EncryptionKind.Compressed, ref serialized, false);
        return serialized;
    }

    /// <summary>
    /// Splits an amount into its value and its currencyID cast to short; a null amount gives 0 and
    /// 0. For example, an amount of 12.5 becomes value 12.5 plus the numeric code of its currency.
    /// </summary>
    static void SplitAmount(AmountType amount, out double value, out short currencyType)
    {
        if (amount != null)
        {
            value = amount.Value;
            currencyType = (short)amount.currencyID;
            return;
        }
        value = 0;
        currencyType = 0;
    }

    /// <summary>
    /// The inverse of SplitAmount, always returning a new object. Casting the short back to
    /// CurrencyCodeType relies on SplitAmount having written that code.
    /// </summary>
    static AmountType MakeAmount(double value, short currencyType)
    {
        AmountType amount = new AmountType();
        amount.Value = value;
        amount.currencyID = (CurrencyCodeType)currencyType;
        return amount;
    }

    static void SetSite(eBayItem item, bool haveSpecified, SiteCodeType site)
    {
        item.Site = site;
        item.SiteSpecified = haveSpecified;
    }

    /// <summary>
    /// Sets the code through SetCurrencyCode on the item, then restores the presence flag.
    /// </summary>
    static void SetCurrency(eBayItem item, bool haveSpecified, CurrencyCodeType currency)
    {
        item.SetCurrencyCode(currency);
        item.CurrencySpecified = haveSpecified;
    }

    /// <summary>
    /// Creates SellingStatus if it is missing. SetConvertedCurrentPrice and SetCurrentPrice then
    /// reuse that object, so LoadItem's three calls fill one SellingStatusType.
    /// </summary>
    static void SetBidCount(eBayItem item, bool haveSpecified, int count)
    {
        if (item.SellingStatus == null)
            item.SellingStatus = new SellingStatusType();
        SellingStatusType status = item.SellingStatus;
        status.BidCount = count;
        status.BidCountSpecified = haveSpecified;
    }

    static void SetBuyItNowPrice(eBayItem item, double value, short currencyType)
    {
        item.BuyItNowPrice = MakeAmount(value, currencyType);
    }

    /// <summary>
    /// Creates ListingDetails if it is missing. The end-time and start-time setters fill the same
    /// object.
    /// </summary>
    static void SetConvertedBuyItNowPrice(eBayItem item, double value, short currencyType)
    {
        ListingDetailsType details = item.ListingDetails;
        if (details == null)
            details = item.ListingDetails = new ListingDetailsType();
        details.ConvertedBuyItNowPrice = MakeAmount(value, currencyType);
    }

    static void SetConvertedCurrentPrice(eBayItem item, double value, short currencyType)
    {
        SellingStatusType status = item.SellingStatus;
        if (status == null)
            status = item.SellingStatus = new SellingStatusType();
        status.ConvertedCurrentPrice = MakeAmount(value, currencyType);
    }

    static void SetCurrentPrice(eBayItem item, double value, short currencyType)
    {
        SellingStatusType status = item.SellingStatus;
        if (status == null)
            status = item.SellingStatus = new SellingStatusType();
        status.CurrentPrice = MakeAmount(value, currencyType);
    }

    static void SetEndTime(eBayItem item, DateTime time)
    {
        ListingDetailsType details = item.ListingDetails;
        if (details == null)
            details = item.ListingDetails = new ListingDetailsType();
        details.EndTime = time;
        // Marked as specified regardless of the stored value, because the save methods write no
        // presence flag for the end time.
        details.EndTimeSpecified = true;
    }

    /// <summary>
    /// Decrypts text written by PictureDetailsString, using the same type and compression setting,
    /// and replaces the item's picture details with the result.
    /// </summary>
    static void SetPictureDetails(eBayItem item, string text)
    {
        PictureDetailsType details = (PictureDetailsType)SerializationHelper.DecryptObjectWithFlag(typeof(PictureDetailsType), EncryptionKind.Compressed, text, false);
        item.PictureDetails = details;
    }

    static void SetProductListingDetails(eBayItem item, string text)
    {
        ProductListingDetailsType details = (ProductListingDetailsType)SerializationHelper.DecryptObjectWithFlag(typeof(ProductListingDetailsType), EncryptionKind.Compressed, text, false);
        item.ProductListingDetails = details;
    }

    static void SetStartTime(eBayItem item, DateTime time)
    {
        ListingDetailsType details = item.ListingDetails;
        if (details == null)
            details = item.ListingDetails = new ListingDetailsType();
        details.StartTime = time;
        details.StartTimeSpecified = true;
    }

    static void SetPaymentMethods(ItemType item, string text)
    {
        BuyerPaymentMethodCodeTypeCollection methods = (BuyerPaymentMethodCodeTypeCollection)SerializationHelper.DecryptObjectWithFlag(typeof(BuyerPaymentMethodCodeTypeCollection), EncryptionKind.Compressed, text, false);
        item.PaymentMethods = methods;
    }

    /// <summary>
    /// Creates Seller on first use. The feedback setters that follow in LoadItem then fill the same
    /// UserType.
    /// </summary>
    static void SetSellerUserId(ItemType item, string userId)
    {
        if (item.Seller == null)
            item.Seller = new UserType();
        item.Seller.UserID = userId;
    }

    static void SetSellerFeedback(ItemType item, bool haveSpecified, int score)
    {
        if (item.Seller == null)
            item.Seller = new UserType();
        item.Seller.FeedbackScore = score;
        item.Seller.FeedbackScoreSpecified = haveSpecified;
    }

    static void SetSellerFeedbackPrivate(ItemType item, bool haveSpecified, bool feedbackPrivate)
    {
        if (item.Seller == null)
            item.Seller = new UserType();
        item.Seller.FeedbackPrivate = feedbackPrivate;
        item.Seller.FeedbackPrivateSpecified = haveSpecified;
    }

    /// <summary>
    /// Returns early on zero-length text and leaves item.Any untouched. Otherwise it decrypts the
    /// text as an XmlElementCollection with the same settings EntireAnyString used.
    /// </summary>
    static void SetEntireAny(ItemType item, string text)
    {
        if (text.Length == 0)
            return;
        XmlElementCollection any = (XmlElementCollection)SerializationHelper.DecryptObjectWithFlag(typeof(XmlElementCollection), EncryptionKind.Compressed, text, false);
        item.Any = any;
    }
}
