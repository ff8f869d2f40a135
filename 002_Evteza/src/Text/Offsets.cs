/*
 * Growable array of offsets that starts with room for 20 and grows by 20. The indexer rejects
 * positions past Count, and Clear only resets Count, so the storage is reused.
 */
namespace Evteza.Text
{
	public class Offsets<T>
	{
		private const int DefaultSize = 20;

		private T[] offsets;
		private int count;


		public int Count
		{
			get { return count; }
		}

		public int Size
		{
			get { return offsets.Length; }
		}

		public Offsets()
		{
			this.count = 0;
			offsets = new T[DefaultSize];
		}

		public T this[int index]
		{
			get
			{
				if(index >= count)
				{
					throw new System.IndexOutOfRangeException("offsets");
				}
				return offsets[index];
			}
		}

		public void Add(T v)
		{
			if(count >= Size)
			{
				T[] newData = new T[Size + Offsets<int>.DefaultSize];
				for(int i = 0; i < Size; i++)
				{
					newData[i] = offsets[i];
				}

				offsets = newData;
			}

			offsets[count++] = v;
		}

		/// <summary>
		/// Replaces the storage with an array of exactly the other instance's count, then refills
		/// it.
		/// </summary>
		public void Clone(Offsets<T> range)
		{
			if(range == null)
			{
				throw new System.ArgumentNullException("offsets");
			}
			count = 0;
			offsets = new T[range.Count];
			for(int i = 0; i < range.Count; i++)
			{
				this.Add(range[i]);
			}
		}

		public void Clear()
		{
			count = 0;
		}

	}
}
