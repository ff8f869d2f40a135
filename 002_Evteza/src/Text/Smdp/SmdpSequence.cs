/*
 * Hands out per-key sequence numbers as strings. Each counter is created on first use, starting
 * from the value an optional ISequenceKeeper stores under "seq" plus the key. The next value is
 * written back after every call, so the keeper stays in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evteza.Text.Smdp
{
	public class SmdpSequence
	{
		private Dictionary<string, SequenceNumber> sequences;
		public ISequenceKeeper sequenceKeeper;

		public SmdpSequence()
		{
			sequences = new Dictionary<string, SequenceNumber>();
			ServiceContainer.TryGetService<ISequenceKeeper>(out sequenceKeeper);
		}

		public string this[string key]
		{
			get
			{
				if (string.IsNullOrEmpty(key))
				{
					throw new ArgumentNullException("smdpSequence");
				}

				if (!sequences.ContainsKey(key))
				{
					short startSequence = 0;
					var tablename = "seq" + key;

					if (sequenceKeeper != null)
					{
						startSequence = sequenceKeeper.GetFirstSequence(tablename);
					}

					sequences[key] = new SequenceNumber(this, tablename, startSequence);
				}

				return sequences[key].Next.ToString();
			}
		}

		private void UpdateSequence(string key, short sequence)
		{
			sequenceKeeper?.UpdateSequence(key, sequence);
		}

		public class SequenceNumber
		{
			public const int MaxSequence = 10000;
			public const int MinSequence = 0;
			private short sequence;
			private SmdpSequence smdpSequence;
			private string key;

			public SequenceNumber(SmdpSequence smdpSequence, string key, short seq = 0)
			{
				this.key = key;
				this.smdpSequence = smdpSequence;
				sequence = seq;
			}

			public short Next
			{
				get
				{
					// Returns the current value, then stores its successor wrapped into 0..9999.
					// From 9999 the caller gets 9999 and 0 is persisted, and a negative successor
					// is clamped to 0.
					var ret = sequence++;
					sequence = (short)Math.Max(0, sequence % MaxSequence);
					smdpSequence.UpdateSequence(key, sequence);
					return ret;
				}
			}
		}
	}
}
