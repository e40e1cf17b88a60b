using System.Data.SQLite;

// Pooled "delete one item" command of ItemDatabase (its parameter 0 takes the item id).
internal class DeleteItemCommand : PooledCommandBase
{
	protected override SQLiteCommand CreateCmdHandler()
	{
		SQLiteCommand cmd = new SQLiteCommand("delete from Item where ItemId=@ItemId");
		cmd.Parameters.Add(new SQLiteParameter("@ItemId", System.Data.DbType.String));
		return cmd;
	}
}
