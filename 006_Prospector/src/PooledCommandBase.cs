/*
 * Keeps small pools of reusable SQLite commands. Each command is built with one query and an
 * @ItemIDValue string parameter. The base constructor creates the pool and gives it the subclass's
 * CreateCmdHandler as the factory, so each subclass supplies only its SQL. Callers borrow a
 * command with AcquireCommand and hand it back with ReleaseCommand.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Drawing.Design;
using ZalvoTra;

internal abstract class PooledCommandBase {
	protected ObjectPool<SQLiteCommand> commandPool;
	protected abstract SQLiteCommand CreateCmdHandler();
	/// <summary>
	/// Field initializers run before any constructor body, so the pool is always built with this
	/// value; changing it in a subclass constructor would be too late. DisposeAll also uses it as
	/// the number of commands to drain.
	/// </summary>
	protected int poolSize = 5; // tune to performance
	public PooledCommandBase() {
		commandPool = new ObjectPool<SQLiteCommand>(poolSize, new ObjectPool<SQLiteCommand>.CreateHandler(CreateCmdHandler));
	}
	public SQLiteCommand AcquireCommand() {
		return commandPool.Take();
	}
	public void ReleaseCommand(SQLiteCommand cmd) {
		commandPool.Return(cmd);
	}
	/// <summary>
	/// Takes exactly poolSize commands out of the pool and disposes each one, so all commands
	/// should be released before this is called.
	/// </summary>
	public void DisposeAll() {
		{
			int i = 0;
			while (i < poolSize) {
				SQLiteCommand cmd = commandPool.Take();
				cmd.Dispose();
				i++;
			}
		}
	}
	internal int FreeCount {
		get { return commandPool.GetAvailable(); }
	}
	internal int TotalCount {
		get { return commandPool.GetLowWaterMark(); }
	}
}
internal class ReadCommandPool : PooledCommandBase  {
	public ReadCommandPool() {
	}
	protected override SQLiteCommand CreateCmdHandler() {
                // ItemDatabase.GetStoredTime: the time the item was stored (ExecuteScalar)
                SQLiteCommand cmd = new SQLiteCommand("SELECT InsertTime FROM Item WHERE ItemId = @ItemIDValue");
		// Callers set this parameter's value to the item id before each execution.
		cmd.Parameters.Add(new SQLiteParameter("@ItemIDValue", System.Data.DbType.String));
		return cmd;
	}
}
internal class WriteCommandPool : PooledCommandBase  {
	public WriteCommandPool() {
	}
	protected override SQLiteCommand CreateCmdHandler() {
                // ItemDatabase.LoadItem: the item's row, columns in the order of ItemDatabase.CreateNewDB's Item table
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM Item WHERE ItemId = @ItemIDValue");
		cmd.Parameters.Add(new SQLiteParameter("@ItemIDValue", System.Data.DbType.String));
		return cmd;
	}
}
