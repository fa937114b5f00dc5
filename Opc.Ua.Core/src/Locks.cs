using System;
using System.Threading;

namespace Opc.Ua
{
    /// <summary>
    /// Holds the mutex from construction until Dispose, so it is meant for a using block. Dispose
    /// must run on the acquiring thread, because ReleaseMutex throws on a thread that does not own
    /// the mutex.
    /// </summary>
    public class MutexLock : IDisposable
    {
        private System.Threading.Mutex InnerMutex;
        private bool disposedValue;

        public MutexLock(System.Threading.Mutex theMutex)
        {
            this.InnerMutex = theMutex;
            // Blocks with no timeout, so the constructor returns only once the mutex is held.
            theMutex.WaitOne();
        }

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposedValue == false)
            {
                // The flag is set before releasing so a second Dispose does not call ReleaseMutex
                // again.
                this.disposedValue = true;
                if (disposing)
                {
                    InnerMutex.ReleaseMutex();
                }
            }
        }

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }

    /// <summary>
    /// Counting semaphore built on Monitor. Count stays between zero and MaxCount.
    /// </summary>
    public sealed class FastSemaphore : IDisposable
    {
        private uint Count;
        private uint MaxCount;
        private object lock_obj = new object();
        private bool disposedValue;

        public FastSemaphore(uint initialCount, uint maxCount)
        {
            Count = initialCount;
            MaxCount = maxCount;
        }

        public void Release()
        {
            lock (lock_obj)
            {
                // Releasing at full count throws instead of going past MaxCount. For example, with
                // maxCount 1, two Release calls without a Wait in between throw on the second.
                if (Count == MaxCount)
                {
                    throw new System.InvalidOperationException();
                }
                ++Count;
                // Wakes one waiter, matching the single unit just added.
                System.Threading.Monitor.Pulse(lock_obj);
            }
        }

        public void Close()
        {
            lock (lock_obj)
            {
                // After this, later Wait calls return false at once because lock_obj is null.
                System.Threading.Monitor.PulseAll(lock_obj);
                lock_obj = null;
            }
        }

        public bool WaitOne()
        {
            return Wait();
        }

        public bool Wait()
        {
            if (lock_obj == null) return false;
            lock (lock_obj)
            {
                // Rechecked after every wake, since another thread may have taken the unit first.
                while (Count == 0)
                {
                    if (lock_obj == null) return false;
                    System.Threading.Monitor.Wait(lock_obj);
                }
                --Count;
            }
            return true;
        }

        public bool Wait(int timeoutMs)
        {
            // the timeout is ignored; waits until the semaphore is released
            return Wait();
        }



        // IDisposable
        private void Dispose(bool disposing)
        {
            if (this.disposedValue == false)
            {
                this.disposedValue = true;
            }
        }

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }

    /// <summary>
    /// A simple exclusive lock built on an interlocked state and a semaphore.
    /// </summary>
    public sealed class SimpleExclusiveLock : IDisposable
    {
        private readonly FastSemaphore semaphore = new FastSemaphore(0, int.MaxValue);
        private int lockState; // high bit: owned flag, remaining bits: waiter count
        private int ownerId = -1;
        private int ownerCount;

        /// <summary>
        /// The sign bit marks ownership, leaving the low 31 bits to count waiters.
        /// </summary>
        private const int OwnedFlag = int.MinValue;

        #region IDisposable
        /// <summary>
        /// Frees any unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            semaphore.Close();
        }
        #endregion
        /// <summary>
        /// Waits until the lock is released.
        /// </summary>
        public void WaitOne()
        {
            int state_snapshot;
            while (true)
            {
                state_snapshot = this.lockState;
                if ((state_snapshot & OwnedFlag) == 0) // free to take the lock as long as we keep the state if it was modified in the mean time
                {
                    // Succeeds only if no other thread changed the state since the snapshot, so
                    // the waiter count is kept.
                    if (Interlocked.CompareExchange(ref lockState, state_snapshot | OwnedFlag, state_snapshot) == state_snapshot)
                    {
                        Interlocked.Increment(ref this.ownerCount);
                        this.ownerId = System.Threading.Thread.CurrentThread.ManagedThreadId;
                        return;
                    }
                    else
                    {
                        // state was modified in the mean time, try again in next cycle
                    }
                }
                else // we're waiting for it to release
                {
                    int owner_snapshot = this.ownerId;
                    // get in queue, as long as state is not being modified in the mean time
                    if (Interlocked.CompareExchange(ref lockState, state_snapshot + 1, state_snapshot) == state_snapshot)
                    {
                        // A thread that already owns the lock does not block and leaves the loop
                        // to count a nested acquire.
                        if (owner_snapshot == System.Threading.Thread.CurrentThread.ManagedThreadId)
                            break;
                        semaphore.WaitOne();
                    }
                    else
                    {
                        // state was modified in the mean time, try again in next cycle
                    }
                }
            } // while
            // Reached only by the owning thread re-entering.
            Interlocked.Increment(ref this.ownerCount);
        }
    }
}
