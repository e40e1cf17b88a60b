using System.Threading;

namespace ZalvoTra
{
    public partial class UpdateStats
    {
        private Mutex mNew = new Mutex();
        private Mutex mUpdated = new Mutex();
        private Mutex mNotified = new Mutex();
        private Mutex mWrote= new Mutex();

        private int nNew = 0;
        private int nUpdated = 0;
        private int nInvalid = 0;
        private bool wrote = false;

        internal void IncrementAdded(int val)
        {
            try 
            {
                mNew.WaitOne();
                nNew += val;
            }
            finally
            {
                mNew.ReleaseMutex();
            }
        }

        internal void IncrementUpdated(int val)
        {
            try
            {
                mUpdated.WaitOne();
                nUpdated += val;
            }
            finally
            {
                mUpdated.ReleaseMutex();
            }
        }

        internal void IncrementRemoved(int val)
        {
            try
            {
                mNotified.WaitOne();
                nInvalid += val;
            }
            finally
            {
                mNotified.ReleaseMutex();
            }
        }

        internal int GetAdded()
        {
            try
            {
                mNew.WaitOne();
                return nNew;
            }
            finally
            {
                mNew.ReleaseMutex();
            }
        }

        internal int GetUpdated()
        {
            try
            {
                mUpdated.WaitOne();
                return nUpdated;
            }
            finally
            {
                mUpdated.ReleaseMutex();
            }
        }

        internal int GetRemoved()
        {
            try
            {
                mNotified.WaitOne();
                return nInvalid;
            }
            finally
            {
                mNotified.ReleaseMutex();
            }
        }

        internal bool GetIsActive()
        {
            try
            {
                mWrote.WaitOne();
                return wrote;
            }
            finally
            {
                mWrote.ReleaseMutex();
            }
        }

        internal void SetIsActive(bool av)
        {
            try
            {
                mWrote.WaitOne();
                wrote = av;
            }
            finally
            {
                mWrote.ReleaseMutex();
            }
        }
   }
} 
