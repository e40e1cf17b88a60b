using System.Data.SQLite;

internal class SettingsSchemaHandler : CommandPoolBase
{
    public SettingsSchemaHandler()
    {
    }

    protected override SQLiteCommand CreateCmdHandler()
    {
        SQLiteCommand command = new SQLiteCommand(StringDecoder.Decode("ᓞᓙᓍᓊᓝᓎᒉᒼᓎᓕᓕᓎᓛᒉᓜᓎᓝᒉᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒦᒩᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒯᓍᓋᓔᒼᓌᓘᓛᓎᒦᒩᒯᓍᓋᓔᒼᓌᓘᓛᓎᒕᒉᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍᒦᒩᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝᒦᒩᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝᒕᒉᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒦᒩᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒕᒉᒵᓊᓜᓝᒾᓙᓍᓊᓝᓎᒦᒩᒵᓊᓜᓝᒾᓙᓍᓊᓝᓎᒉᓠᓑᓎᓛᓎᒉᒼᓎᓕᓕᓎᓛᒲᓍᒦᒩᒼᓎᓕᓕᓎᓛᒲᓍ"));
        AddParameter(command, StringDecoder.Decode("ᒩᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), System.Data.DbType.Boolean);
        AddParameter(command, StringDecoder.Decode("ᒩᒯᓍᓋᓔᒼᓌᓘᓛᓎ"), System.Data.DbType.Int32);
        AddParameter(command, StringDecoder.Decode("ᒩᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), System.Data.DbType.Boolean);
        AddParameter(command, StringDecoder.Decode("ᒩᒹᓘᓜᒯᓍᓋᓔᒹᓌᓝ"), System.Data.DbType.Double);
        AddParameter(command, StringDecoder.Decode("ᒩᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎ"), System.Data.DbType.Boolean);
        AddParameter(command, StringDecoder.Decode("ᒩᒵᓊᓜᓝᒾᓙᓍᓊᓝᓎ"), System.Data.DbType.DateTime);
        AddParameter(command, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒲᓍ"), System.Data.DbType.String);
        return command;
    }

    private void AddParameter(SQLiteCommand cmd, string param, System.Data.DbType type)
    {
        cmd.Parameters.Add(new SQLiteParameter(param, type));
    }
}
