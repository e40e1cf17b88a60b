using System.Data.SQLite;

/// <summary>
/// 连接池
/// </summary>
/// <remarks>
/// 连接池对象。此连接池非框架自带连接池，创建使用后需要手动回收。
/// </remarks>
abstract class CommandPoolBase2
{
    #region Field

    /// <summary>
    /// SqlCommand对象
    /// </summary>
    protected ObjectPool<SQLiteCommand> pool;

    /// <summary>
    /// 初始化SqlCommand
    /// </summary>
    /// <returns>SqlCommand对象</returns>
    protected abstract SQLiteCommand CreateCmdHandler();

    /// <summary>
    /// 池默认长度
    /// </summary> 
    protected int poolSize = 10;

    #endregion


    #region Construct

    /// <summary>
    /// 构造
    /// </summary>
    public CommandPoolBase2()
    {
        // The pool is built from the default size of 10, which DisposeAll also uses as its loop
        // count.
        pool = new ObjectPool<SQLiteCommand>(poolSize, new ObjectPool<SQLiteCommand>.CreateHandler(CreateCmdHandler));
    }

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="poolSize">池大小</param>
    public CommandPoolBase2(int poolSize)
    {
        // Must be set before the pool is built on the next line, so that DisposeAll loops once per
        // pooled command.
        this.poolSize = poolSize;
        pool = new ObjectPool<SQLiteCommand>(poolSize, new ObjectPool<SQLiteCommand>.CreateHandler(CreateCmdHandler));
    }

    #endregion

    #region Method

    /// <summary>
    /// 取出连接
    /// </summary>
    /// <returns>SQLiteCommand对象</returns>
    public SQLiteCommand Acquire()
    {
        return pool.Take();
    }

    /// <summary>
    /// 回收连接
    /// </summary>
    /// <param name="objConn">SQLiteCommand对象</param>
    public void Release(SQLiteCommand objConn)
    {
        pool.Return(objConn);
    }

    /// <summary>
    /// 清空
    /// </summary>
    public void DisposeAll()
    {
        // Takes exactly poolSize commands and disposes each, so the pool's commands cannot be
        // reused after this call.
        for (int i = 0; i < poolSize; i++)
        {
            SQLiteCommand objCmd = pool.Take();
            objCmd.Dispose();
        }
    }

    internal int FreeCount
    {
        get { return pool.GetAvailable(); }
    }

    internal int BusyCount
    {
        get { return pool.GetLowWaterMark(); }
    }

    #endregion
}
