/*
 * A list of Dot points that can be built from coordinate pairs. Dump logs the index and then each
 * point with three decimals.
 */
using System;
using System.Collections.Generic;
namespace Cyritro.Service.Messaging.Form {
	using Evteza.Diagnostics;
	public class PolyLine: List<Dot> {
		public PolyLine(float X, float Y) {
			Add(X, Y);
		}
		public PolyLine() { }
		public PolyLine(Dot dot) {
			this.Add(dot);
		}
		public void Add(float X, float Y) {
			Add(new Dot(X, Y));
		}
		internal void Dump(int index) {
			Logger.Debug("Polyline", "Index: " + index);
			ForEach(p => Logger.Debug("Dot", string.Format("x:{0:F3},y:{1:F3}", p.X, p.Y))); 
		}
	}
}
