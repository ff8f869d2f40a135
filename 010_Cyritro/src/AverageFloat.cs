/*
 * Float ring average: zero is 0, samples are summed with float addition, and the sum is divided by
 * the sample count.
 */
using System;
namespace Cyritro
{
	public class AverageFloat:Average<Single>
	{
		public AverageFloat(int size):base(size)
		{
			this.zeroValue = 0;
		}

		protected override float[] Create(int size)
		{
			return new float[size];
		}

		protected override float Add(float v1, float v2)
		{
			return v1 + v2;
		}

		protected override float Ave(float v1, int count)
		{
			return v1 / count;
		}
	}
}
