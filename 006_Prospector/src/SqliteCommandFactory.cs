/*
 * Builds the SQLiteCommand that PooledCommandBase asks for. Its text comes from a decoded string,
 * and thirty typed parameters are declared on it but given no values. The override
 * CreateCmdHandler makes the command and fills in its parameter list through the private AddParam
 * helper, so whoever uses the command must set every parameter value before executing it.
 */
using System;
using System.Data;
using System.Data.SQLite;

internal class SqliteCommandFactory : PooledCommandBase
{
	public SqliteCommandFactory() : base()
	{
	}
	/// <summary>
	/// Creates a new command on each call. Nothing here stores or reuses it, so any reuse is up to
	/// the caller.
	/// </summary>
	protected override SQLiteCommand CreateCmdHandler()
	{
		// The command text is decoded at run time. The decoded parameter names added below must
		// match its placeholders for System.Data.SQLite to bind them by name.
		SQLiteCommand result = new SQLiteCommand(StringDecoder.Decode("ᓞᓙᓍᓊᓝᓎᒉᒲᓝᓎᓖᒉᓜᓎᓝᒉᒼᓒᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒦᒩᒼᓒᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒼᓒᓝᓎᒦᒩᒼᓒᓝᓎᒕᒉᒬᓞᓛᓛᓎᓗᓌᓢᒼᓙᓎᓌᓒᓏᓒᓎᓍᒦᒩᒬᓞᓛᓛᓎᓗᓌᓢᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒬᓞᓛᓛᓎᓗᓌᓢᒦᒩᒬᓞᓛᓛᓎᓗᓌᓢᒕᒉᒫᓒᓍᒬᓘᓞᓗᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍᒦᒩᒫᓒᓍᒬᓘᓞᓗᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒫᓒᓍᒬᓘᓞᓗᓝᒦᒩᒫᓒᓍᒬᓘᓞᓗᓝᒕᒉᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒦᒩᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒕᒉᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒦᒩᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒦᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒦᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒦᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒦᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒦᒩᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒕᒉᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒦᒩᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒮᓗᓍᒽᓒᓖᓎᒦᒩᒮᓗᓍᒽᓒᓖᓎᒕᒉᒹᓒᓌᓝᓞᓛᓎᒭᓎᓝᓊᓒᓕᓜᒦᒩᒹᓒᓌᓝᓞᓛᓎᒭᓎᓝᓊᓒᓕᓜᒕᒉᒹᓛᓘᓍᓞᓌᓝᒵᓒᓜᓝᓒᓗᓐᒭᓎᓝᓊᓒᓕᓜᒦᒩᒹᓛᓘᓍᓞᓌᓝᒵᓒᓜᓝᓒᓗᓐᒭᓎᓝᓊᓒᓕᓜᒕᒉᒼᓝᓊᓛᓝᒽᓒᓖᓎᒦᒩᒼᓝᓊᓛᓝᒽᓒᓖᓎᒕᒉᒼᓞᓋᒽᓒᓝᓕᓎᒦᒩᒼᓞᓋᒽᓒᓝᓕᓎᒕᒉᒽᓒᓝᓕᓎᒦᒩᒽᓒᓝᓕᓎᒕᒉᒹᓊᓢᓖᓎᓗᓝᒶᓎᓝᓑᓘᓍᓜᒦᒩᒹᓊᓢᓖᓎᓗᓝᒶᓎᓝᓑᓘᓍᓜᒕᒉᒼᓎᓕᓕᓎᓛᒦᒩᒼᓎᓕᓕᓎᓛᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒦᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒦᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒦᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒦᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒕᒉᒫᓒᓍᓍᓎᓛᓜᒦᒩᒫᓒᓍᓍᓎᓛᓜᒕᒉᒱᓊᓟᓎᒯᓒᓗᓊᓕᒭᓎᓝᓊᓒᓕᓜᒦᒩᒱᓊᓟᓎᒯᓒᓗᓊᓕᒭᓎᓝᓊᓒᓕᓜᒕᒉᒪᓗᓢᒦᒩᒪᓗᓢᒉᓠᓑᓎᓛᓎᒉᒲᓝᓎᓖᒲᓍᒦᒩᒲᓝᓎᓖᒲᓍ"));
		// Thirty parameters are added, typed as Boolean, Int16, Int32, Double, DateTime or String.
		// Adding, removing or renaming one means changing the command text to match.
		AddParam(result, StringDecoder.Decode("ᒩᒼᓒᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), DbType.Boolean);
		AddParam(result, StringDecoder.Decode("ᒩᒼᓒᓝᓎ"), DbType.Int16);
		AddParam(result, StringDecoder.Decode("ᒩᒬᓞᓛᓛᓎᓗᓌᓢᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), DbType.Boolean);
		AddParam(result, StringDecoder.Decode("ᒩᒬᓞᓛᓛᓎᓗᓌᓢ"), DbType.Int16);
		AddParam(result, StringDecoder.Decode("ᒩᒫᓒᓍᒬᓘᓞᓗᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), DbType.Boolean);
		AddParam(result, StringDecoder.Decode("ᒩᒫᓒᓍᒬᓘᓞᓗᓝ"), DbType.Int32);
		AddParam(result, StringDecoder.Decode("ᒩᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎ"), DbType.Double);
		AddParam(result, StringDecoder.Decode("ᒩᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍ"), DbType.Int16);
		AddParam(result, StringDecoder.Decode("ᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎ"), DbType.Double);
		AddParam(result, StringDecoder.Decode("ᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍ"), DbType.Int16);
		AddParam(result, StringDecoder.Decode("ᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎ"), DbType.Double);
		AddParam(result, StringDecoder.Decode("ᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍ"), DbType.Int16);
		AddParam(result, StringDecoder.Decode("ᒩᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎ"), DbType.Double);
		AddParam(result, StringDecoder.Decode("ᒩᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍ"), DbType.Int16);
		AddParam(result, StringDecoder.Decode("ᒩᒮᓗᓍᒽᓒᓖᓎ"), DbType.DateTime);
		AddParam(result, StringDecoder.Decode("ᒩᒹᓒᓌᓝᓞᓛᓎᒭᓎᓝᓊᓒᓕᓜ"), DbType.String);
		AddParam(result, StringDecoder.Decode("ᒩᒹᓛᓘᓍᓞᓌᓝᒵᓒᓜᓝᓒᓗᓐᒭᓎᓝᓊᓒᓕᓜ"), DbType.String);
		AddParam(result, StringDecoder.Decode("ᒩᒼᓝᓊᓛᓝᒽᓒᓖᓎ"), DbType.DateTime);
		AddParam(result, StringDecoder.Decode("ᒩᒼᓞᓋᒽᓒᓝᓕᓎ"), DbType.String);
		AddParam(result, StringDecoder.Decode("ᒩᒽᓒᓝᓕᓎ"), DbType.String);
		AddParam(result, StringDecoder.Decode("ᒩᒹᓊᓢᓖᓎᓗᓝᒶᓎᓝᓑᓘᓍᓜ"), DbType.String);
		AddParam(result, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛ"), DbType.String);
		AddParam(result, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), DbType.Boolean);
		AddParam(result, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎ"), DbType.Int32);
		AddParam(result, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), DbType.Boolean);
		AddParam(result, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎ"), DbType.Boolean);
		AddParam(result, StringDecoder.Decode("ᒩᒫᓒᓍᓍᓎᓛᓜ"), DbType.String);
		AddParam(result, StringDecoder.Decode("ᒩᒱᓊᓟᓎᒯᓒᓗᓊᓕᒭᓎᓝᓊᓒᓕᓜ"), DbType.Boolean);
		AddParam(result, StringDecoder.Decode("ᒩᒪᓗᓢ"), DbType.String);
		AddParam(result, StringDecoder.Decode("ᒩᒲᓝᓎᓖᒲᓍ"), DbType.String);
		// Every parameter still has no value at this point.
		return result;
	}
	/// <summary>
	/// Creates a parameter from only a name and a DbType, leaving its value unset, and appends it
	/// to the command's parameter collection.
	/// </summary>
	private void AddParam(SQLiteCommand cmd, string name, DbType type)
	{
		cmd.Parameters.Add(new SQLiteParameter(name, type));
	}
}
