/*
 * Keeps a small pool of prepared SQLite commands that callers rent, fill with values, run and
 * return, instead of building a command each time. A subclass supplies the factory;
 * SqliteCommandPool builds one statement with seven typed parameters. The base constructor hands
 * the factory to the pool, so the override runs before the derived constructor body.
 */
using System;
using System.Data.SQLite;

internal abstract class CommandPoolBase {
	protected ObjectPool<SQLiteCommand> commandPool;
	protected abstract SQLiteCommand CreateCmdHandler();
	/// <summary>
	/// The field initializer runs before the base constructor body, so the pool is created with 5.
	/// </summary>
	protected int poolSize = 5;
	public CommandPoolBase( )
	{
		commandPool = new ObjectPool<SQLiteCommand>(poolSize,  new ObjectPool<SQLiteCommand>.CreateHandler(CreateCmdHandler));
	}
	public SQLiteCommand RentCommand( )
	{
		return commandPool.Take();
	}

	public void ReturnCommand(SQLiteCommand cmd) {
		commandPool.Return(cmd);
	}

	/// <summary>
	/// Takes poolSize commands out of the pool and disposes each, so it expects every rented
	/// command to have been returned first.
	/// </summary>
	public void DisposeCommands() {
		for(int i = 0; i < poolSize; i++) {
			SQLiteCommand cmd = commandPool.Take();
			cmd.Dispose();
		}
	}
	internal int ActiveCount { get { return commandPool.GetAvailable(); } }
	internal int Capacity { get { return commandPool.GetLowWaterMark(); } }
}
internal class SqliteCommandPool : CommandPoolBase {
	public SqliteCommandPool( ) {
	}
	/// <summary>
	/// Parameters are added by name with a fixed DbType; each name has to match a placeholder in
	/// the command text for binding to work.
	/// </summary>
	protected override SQLiteCommand CreateCmdHandler() {			
		SQLiteCommand cmd = new SQLiteCommand(StringDecoder.Decode("ᓒᓗᓜᓎᓛᓝᒉᓒᓗᓝᓘᒉᒼᓎᓕᓕᓎᓛᒉᒑᒼᓎᓕᓕᓎᓛᒲᓍᒕᒉᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒯᓍᓋᓔᒼᓌᓘᓛᓎᒕᒉᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝᒕᒉᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒕᒉᒵᓊᓜᓝᒾᓙᓍᓊᓝᓎᒒᒉᓟᓊᓕᓞᓎᓜᒉᒑᒩᒼᓎᓕᓕᓎᓛᒲᓍᒕᒉᒩᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒩᒯᓍᓋᓔᒼᓌᓘᓛᓎᒕᒉᒩᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒩᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝᒕᒉᒩᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒕᒉᒩᒵᓊᓜᓝᒾᓙᓍᓊᓝᓎᒒ"));
		AddParamter(cmd, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒲᓍ"), System.Data.DbType.String);
		AddParamter(cmd, StringDecoder.Decode("ᒩᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), System.Data.DbType.Boolean);
		AddParamter(cmd, StringDecoder.Decode("ᒩᒯᓍᓋᓔᒼᓌᓘᓛᓎ"), System.Data.DbType.Int32);
		AddParamter(cmd, StringDecoder.Decode("ᒩᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), System.Data.DbType.Boolean);
		AddParamter(cmd, StringDecoder.Decode("ᒩᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝ"), System.Data.DbType.Double);
		AddParamter(cmd, StringDecoder.Decode("ᒩᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎ"), System.Data.DbType.Boolean);
		AddParamter(cmd, StringDecoder.Decode("ᒩᒵᓊᓜᓝᒾᓙᓍᓊᓝᓎ"), System.Data.DbType.DateTime);
		return cmd;
	}
	void AddParamter(SQLiteCommand cmd, string paramName, System.Data.DbType dbType) 
	{
		cmd.Parameters.Add(new SQLiteParameter(paramName, dbType));
	}
}
/// <summary>
/// The protected constructor lets only subclasses create instances.
/// </summary>
internal abstract class BaseHandler {
	protected BaseHandler() {
		
	}
}
