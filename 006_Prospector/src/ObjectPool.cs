using System;
using System.Collections;
using System.Collections.Generic;

/// Object pool utility class.
internal class ObjectPool< T >
{
  /// Creation object.
  public delegate T CreateHandler();

  /// Object count.
  private int m_objCount;

  /// Sync object.
  private SlotCounter m_semaphore;

  /// Object store.
  private Stack< T > m_stack;

  /// Minimum object count.
  private int m_minCount;

  /// <summary>
  /// Objects are added through Return, so the counter ends at objCount.
  /// </summary>
  public ObjectPool( int objCount, CreateHandler createHandler )
  {
    m_stack     = new Stack< T >();
    m_objCount  = objCount;
    m_semaphore = new SlotCounter( 0, objCount );
    for ( int pos = 0; pos < objCount; pos++ )
    {
      T obj = createHandler();
      Return( obj );
    }
    // Set after filling, since every Return during filling raised the count.
    m_minCount = objCount;
  }

  public T Take()
  {
    m_semaphore.Acquire();
    // Read after Acquire, so the low-water mark counts objects left once this one is taken.
    int count = m_semaphore.Count;
    if ( count < m_minCount )  m_minCount = count;
    
    T obj;
    lock (m_stack)
      obj = m_stack.Pop();
    return obj;
  }

  public void Return( T obj )
  {
    lock (m_stack)
      m_stack.Push( obj );
    // Release comes after the push, so a taker let through finds the object on the stack.
    m_semaphore.Release();
  }
  /// Get available object count.
  public int GetAvailable()
  {
    return m_semaphore.Count;
  }

  /// Get lowest available object count.
  public int GetLowWaterMark()
  {
    return m_minCount;
  }

}
