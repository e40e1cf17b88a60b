using System.Threading;

// Counting semaphore of ObjectPool: Acquire waits for a free slot; Count is the number of free slots.
internal class SlotCounter
{
  private int count;
  private readonly int max;

  public SlotCounter( int initial, int max )
  {
    count = initial;
    this.max = max;
  }

  public int Count { get { lock (this) return count; } }

  public void Acquire()
  {
    lock (this)
    {
      while (count <= 0)
        Monitor.Wait(this);
      count--;
    }
  }

  public void Release()
  {
    lock (this)
    {
      if (count < max)
        count++;
      Monitor.Pulse(this);
    }
  }
}
