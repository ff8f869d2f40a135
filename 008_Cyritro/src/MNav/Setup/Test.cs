/*
 * Stores a data type and unit pair passed to the constructor; the data type field is private and
 * nothing reads it.
 */
using System.Runtime.CompilerServices;
using Cyritro.MNav.EMS;
using RtdType = Cyritro.MNav.EMS.RtdType;

using Evteza.Text.Smdp;

namespace Cyritro.MNav.Setup
{
	public class Test
	{

		private UnitSupport.Sm27DataType sm27DataType;
		public UnitSupport.Sm27UnitType sm27UnitType;

		public Test(UnitSupport.Sm27DataType s1, UnitSupport.Sm27UnitType s2)
		{
			this.sm27DataType = s1;
			this.sm27UnitType = s2;
		}
	}
}
