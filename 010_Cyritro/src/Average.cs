/*
 * Keeps a fixed-size ring of the most recent samples and reports their mean. Subclasses supply the
 * array, the addition and the division, so the same buffer logic serves any element type.
 */
namespace Cyritro
{
	public abstract class Average<T>
	{
		private T[] values;
		private int next;
		private int count;
		private int numSamples;

		public int NumSamples
		{
			get
			{
				// When no explicit count was set, the window is the whole array created by the
				// constructor, and that size is cached.
				if (numSamples == 0)
					numSamples = values.Length;
				return numSamples;
			}
			set {
				numSamples = value;
			}
		}
		public bool IsFull { get { return count >= NumSamples; } }

		protected abstract T[] Create(int size);
		protected T zeroValue;
		protected abstract T Add(T v1, T v2);
		protected abstract T Ave(T v1, int count);

		public Average(int size)
		{
			values = Create(size);
		}

		public void Add(T value)
		{
			// next wraps to slot 0 only on the write after the last slot was filled, so samples
			// are overwritten oldest first.
			if (next == NumSamples)
				next = 0;
			values[next] = value;
			++next;
			if (count < NumSamples)
				++count;
		}

		public T Value
		{
			get
			{
				// Before the window fills, only slots 0 to next-1 hold samples. Example with size
				// 3: adding 4 and 6 gives n=2 and mean 5; adding 8 then 10 overwrites slot 0, and
				// the mean is (10+6+8)/3 = 8.
				int n = IsFull ? NumSamples : next;
				if (n == 0)
					return zeroValue;

				T sum = zeroValue;
				for (int i = 0; i < n; ++i)
				{
					sum = Add(sum, values[i]);
				}
				return Ave(sum, n);
			}
		}

		public void Reset()
		{
			// Stored values stay in place. Clearing next and count is enough because Value reads
			// only slots below next until the window is full again.
			next = 0;
			count = 0;
		}
	}
}
