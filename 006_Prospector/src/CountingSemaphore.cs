using System.Threading;


	/// <summary>
	/// Counting semaphore
	/// </summary>
	internal class CountingSemaphore {

		private int numberOfResources;

		public CountingSemaphore (int nCount) {
			numberOfResources = nCount;
		}

		// claim resource
		public void Acquire () {

			lock (this) {
				// Loop rather than if, since another thread may take the freed resource before a
				// woken one runs.
				while (numberOfResources <= 0) {
					Monitor.Wait(this); // Monitor - waiting thread sleeps
				}

				numberOfResources--;
			}
		}

		// release resource
		public void Release () {
			lock (this) {
				numberOfResources++;

				Monitor.Pulse (this); // wake one waiting thread
			}
		}
	}
