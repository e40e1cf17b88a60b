using System;
using System.Data;
using System.Data.SQLite;

internal class ResultCommandFactory : PooledCommandBase
{
    protected override SQLiteCommand CreateCmdHandler()
    {
        SQLiteCommand cmd = new SQLiteCommand(StringDecoder.Decode("ᓒᓗᓜᓎᓛᓝᒉᓒᓗᓝᓘᒉᒲᓝᓎᓖᒉᒑᒲᓝᓎᓖᒲᓍᒕᒉᒼᓒᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒼᓒᓝᓎᒕᒉᒬᓞᓛᓛᓎᓗᓌᓢᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒬᓞᓛᓛᓎᓗᓌᓢᒕᒉᒫᓒᓍᒬᓘᓞᓗᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒫᓒᓍᒬᓘᓞᓗᓝᒕᒉᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒕᒉᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒕᒉᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒕᒉᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒮᓗᓍᒽᓒᓖᓎᒕᒉᒹᓒᓌᓝᓞᓛᓎᒭᓎᓝᓊᓒᓕᓜᒕᒉᒹᓛᓘᓍᓞᓌᓝᒵᓒᓜᓝᓒᓗᓐᒭᓎᓝᓊᓒᓕᓜᒕᒉᒼᓝᓊᓛᓝᒽᓒᓖᓎᒕᒉᒼᓞᓋᒽᓒᓝᓕᓎᒕᒉᒽᓒᓝᓕᓎᒕᒉᒹᓊᓢᓖᓎᓗᓝᒶᓎᓝᓑᓘᓍᓜᒕᒉᒼᓎᓕᓕᓎᓛᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒕᒉᒫᓒᓍᓍᓎᓛᓜᒕᒉᒱᓊᓟᓎᒯᓒᓗᓊᓕᒭᓎᓝᓊᓒᓕᓜᒕᒉᒪᓗᓢᒕᒉᒲᓗᓜᓎᓛᓝᒽᓒᓖᓎᒒᒉᓟᓊᓕᓞᓎᓜᒉᒑᒩᒲᓝᓎᓖᒲᓍᒕᒉᒩᒼᓒᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒩᒼᓒᓝᓎᒕᒉᒩᒬᓞᓛᓛᓎᓗᓌᓢᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒩᒬᓞᓛᓛᓎᓗᓌᓢᒕᒉᒩᒫᓒᓍᒬᓘᓞᓗᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒩᒫᓒᓍᒬᓘᓞᓗᓝᒕᒉᒩᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒕᒉᒩᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒕᒉᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒕᒉᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒩᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒕᒉᒩᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍᒕᒉᒩᒮᓗᓍᒽᓒᓖᓎᒕᒉᒩᒹᓒᓌᓝᓞᓛᓎᒭᓎᓝᓊᓒᓕᓜᒕᒉᒩᒹᓛᓘᓍᓞᓌᓝᒵᓒᓜᓝᓒᓗᓐᒭᓎᓝᓊᓒᓕᓜᒕᒉᒩᒼᓝᓊᓛᓝᒽᓒᓖᓎᒕᒉᒩᒼᓞᓋᒽᓒᓝᓕᓎᒕᒉᒩᒽᓒᓝᓕᓎᒕᒉᒩᒹᓊᓢᓖᓎᓗᓝᒶᓎᓝᓑᓘᓍᓜᒕᒉᒩᒼᓎᓕᓕᓎᓛᒕᒉᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒕᒉᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍᒕᒉᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒕᒉᒩᒫᓒᓍᓍᓎᓛᓜᒕᒉᒩᒱᓊᓟᓎᒯᓒᓗᓊᓕᒭᓎᓝᓊᓒᓕᓜᒕᒉᒩᒪᓗᓢᒕᒉᒩᒲᓗᓜᓎᓛᓝᒽᓒᓖᓎᒒ"));

        Add(cmd, StringDecoder.Decode("ᒩᒲᓝᓎᓖᒲᓍ"), DbType.String);
        Add(cmd, StringDecoder.Decode("ᒩᒼᓒᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), DbType.Boolean);
        Add(cmd, StringDecoder.Decode("ᒩᒼᓒᓝᓎ"), DbType.Int16);
        Add(cmd, StringDecoder.Decode("ᒩᒬᓞᓛᓛᓎᓗᓌᓢᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), DbType.Boolean);
        Add(cmd, StringDecoder.Decode("ᒩᒬᓞᓛᓛᓎᓗᓌᓢ"), DbType.Int16);
        Add(cmd, StringDecoder.Decode("ᒩᒫᓒᓍᒬᓘᓞᓗᓝᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), DbType.Boolean);
        Add(cmd, StringDecoder.Decode("ᒩᒫᓒᓍᒬᓘᓞᓗᓝ"), DbType.Int32);
        Add(cmd, StringDecoder.Decode("ᒩᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎ"), DbType.Double);
        Add(cmd, StringDecoder.Decode("ᒩᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍ"), DbType.Int16);
        Add(cmd, StringDecoder.Decode("ᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎ"), DbType.Double);
        Add(cmd, StringDecoder.Decode("ᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍ"), DbType.Int16);
        Add(cmd, StringDecoder.Decode("ᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎ"), DbType.Double);
        Add(cmd, StringDecoder.Decode("ᒩᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍ"), DbType.Int16);
        Add(cmd, StringDecoder.Decode("ᒩᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎ"), DbType.Double);
        Add(cmd, StringDecoder.Decode("ᒩᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎᒬᓞᓛᒲᓍ"), DbType.Int16);
        Add(cmd, StringDecoder.Decode("ᒩᒮᓗᓍᒽᓒᓖᓎ"), DbType.DateTime);
        Add(cmd, StringDecoder.Decode("ᒩᒹᓒᓌᓝᓞᓛᓎᒭᓎᓝᓊᓒᓕᓜ"), DbType.String);
        Add(cmd, StringDecoder.Decode("ᒩᒹᓛᓘᓍᓞᓌᓝᒵᓒᓜᓝᓒᓗᓐᒭᓎᓝᓊᓒᓕᓜ"), DbType.String);
        Add(cmd, StringDecoder.Decode("ᒩᒼᓝᓊᓛᓝᒽᓒᓖᓎ"), DbType.DateTime);
        Add(cmd, StringDecoder.Decode("ᒩᒼᓞᓋᒽᓒᓝᓕᓎ"), DbType.String);
        Add(cmd, StringDecoder.Decode("ᒩᒽᓒᓝᓕᓎ"), DbType.String);
        Add(cmd, StringDecoder.Decode("ᒩᒹᓊᓢᓖᓎᓗᓝᒶᓎᓝᓑᓘᓍᓜ"), DbType.String);
        Add(cmd, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛ"), DbType.String);
        Add(cmd, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), DbType.Boolean);
        Add(cmd, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒼᓌᓘᓛᓎ"), DbType.Int32);
        Add(cmd, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎᒼᓙᓎᓌᓒᓏᓒᓎᓍ"), DbType.Boolean);
        Add(cmd, StringDecoder.Decode("ᒩᒼᓎᓕᓕᓎᓛᒯᓍᓋᓔᒹᓛᓒᓟᓊᓝᓎ"), DbType.Boolean);
        Add(cmd, StringDecoder.Decode("ᒩᒫᓒᓍᓍᓎᓛᓜ"), DbType.String);
        Add(cmd, StringDecoder.Decode("ᒩᒱᓊᓟᓎᒯᓒᓗᓊᓕᒭᓎᓝᓊᓒᓕᓜ"), DbType.Boolean);
        Add(cmd, StringDecoder.Decode("ᒩᒪᓗᓢ"), DbType.String);
        Add(cmd, StringDecoder.Decode("ᒩᒲᓗᓜᓎᓛᓝᒽᓒᓖᓎ"), DbType.DateTime);

        return cmd;
    }

    private void Add(SQLiteCommand cmd, string param, DbType type)
    {
        cmd.Parameters.Add(new SQLiteParameter(param, type));
    }
}
