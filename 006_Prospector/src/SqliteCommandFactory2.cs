/// <summary>
/// Creates, for CommandPoolBase2, a SQLite command with a fixed statement and one string-typed
/// parameter under an encoded name; the base class decides when this handler runs.
/// </summary>
class SqliteCommandFactory2 : CommandPoolBase2
{
    public SqliteCommandFactory2()
    {
    }

    protected override global::System.Data.SQLite.SQLiteCommand CreateCmdHandler()
    {
        global::System.Data.SQLite.SQLiteCommand cmd = new global::System.Data.SQLite.SQLiteCommand(global::StringDecoder.Decode("ᓒᓗᓜᓎᓛᓝᒉᓒᓗᓝᓘᒉᒬᓐᓒᒉᒑᒬᓐᓒᒒᒉᓟᓊᓕᓞᓎᓜᒉᒑᒩᒬᓐᓒᒒᒤᓜᓎᓕᓎᓌᓝᒉᓕᓊᓜᓝᓈᓒᓗᓜᓎᓛᓝᓈᓛᓘᓠᓒᓍᒑᒒᒉᓊᓜᒉᒲᓍᒤ"));
        // The parameter is added without a value; a value must be set before the command executes.
        cmd.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter(global::StringDecoder.Decode("ᒩᒬᓐᓒ"), global::System.Data.DbType.String));
        return cmd;
    }
}
