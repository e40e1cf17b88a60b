/*
 * Supplies the pool's factory: each new command gets a fixed query text and one string parameter,
 * so callers must set that parameter's value and a connection before executing.
 */
using System;
using System.Data.SQLite;

/// <summary>
/// 连接池
/// </summary>
class SqliteCommandPool2 : CommandPoolBase2
{
    #region Method

    /// <summary>
    /// 初始化SqlCommand
    /// </summary>
    /// <returns>SqlCommand对象</returns>
    protected override SQLiteCommand CreateCmdHandler()
    {
        SQLiteCommand cmd = new SQLiteCommand(StringDecoder.Decode("ᓜᓎᓕᓎᓌᓝᒉᒲᓍᒉᓏᓛᓘᓖᒉᒬᓐᓒᒉᓠᓑᓎᓛᓎᒉᒬᓐᓒᒦᒩᒬᓐᓒ"));
        cmd.Parameters.Add(new SQLiteParameter(StringDecoder.Decode("ᒩᒬᓐᓒ"), System.Data.DbType.String));

        return cmd;
    }

    #endregion
}
