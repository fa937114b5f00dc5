/*
 * Checks that a FastSemaphore created with (1, 1) throws InvalidOperationException on a Release
 * past its maximum and that Wait returns false after Close.
 */
using System;

namespace Opc.Ua.Core.Tests
{
    public class LocksTests
    {
        [Fact]
        public void FastSemaphoreRefusesReleasePastMaxAndStopsWaitersAfterClose()
        {
            var semaphore = new FastSemaphore(1, 1);
            Assert.True(semaphore.Wait());
            semaphore.Release();
            Assert.Throws<InvalidOperationException>(semaphore.Release);
            semaphore.Close();
            Assert.False(semaphore.Wait());
        }
    }
}
