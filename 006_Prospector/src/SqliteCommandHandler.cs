/*
 * Gives CommandPoolBase an SQLite command built from decoded text, with one DateTime and one
 * String parameter.
 */
using System;
using System.Data;
using System.Data.SQLite;


internal class SqliteCommandHandler : CommandPoolBase
{
    // Methods
    public SqliteCommandHandler()
    {
    }

    protected override SQLiteCommand CreateCmdHandler()
    {
        SQLiteCommand command1 = new SQLiteCommand(StringDecoder.Decode("ᓞᓙᓍᓊᓝᓎᒉᒼᓎᓕᓕᓎᓛᒉᓜᓎᓝᒉᒵᓊᓜᓝᒾᓙᓍᓊᓝᓎᒦᒩᒵᓊᓜᓝᒾᓙᓍᓊᓝᓎᒉᓠᓑᓎᓛᓎᒉᒼᓎᓕᓕᓎᓛᒲᓍᒦᒩᒼᓎᓕᓕᓎᓛᒲᓍ"));
        // Parameters are added without values, so callers must fill them by these names before
        // each run; the names must match the placeholders in the decoded command text.
        this.AddParameter(command1, StringDecoder.Decode("ᒩᒵᓊᓜᓝᒾᓙᓍᓊᓝᓎ"), DbType.DateTime);
        this.AddParameter(command1, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒲᓍ"), DbType.String);
        return command1;
    }

    private void AddParameter(SQLiteCommand command, string name, DbType dbType)
    {
        command.Parameters.Add(new SQLiteParameter(name, dbType));
    }
}
