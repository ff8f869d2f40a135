/*
 * Holds one polygon geofence and tracks whether the vehicle is inside it, raising enter and exit
 * events through the owning service. The service fills the vertices with AddPoint and then calls
 * Normalize, which closes the ring and computes the bounding box. After that, Test can be called
 * repeatedly with integer points. Test uses the bounding box for a quick reject, a crossing-number
 * test for containment, and a boundary-distance threshold before leaving. The popup bit and the
 * bounding-box sign bits share one flags field.
 */
namespace Cyritro.Qube
{
	using Evteza;
	using Evteza.Diagnostics;
	using Evteza.Text;
	using System;
	using System.Text;
	using Cyritro.Locations;

	public class Geofence : GeofenceOverSpeed
	{
		private const string TAG = "Geofence";
		private const bool D = false;

		public const string GeoPopup = "genfence.popup";
		public const string GeoOverSpeedAlert = "genfence.overspeed.alert";
		
		public const int GFF_SHOWPOPUP = 1;
		public const long BOUNDARY_THRESH = 25;

		public short Crc;
		public string Name;
		public int Count;
		public State Status { get; set; }

		internal readonly IntPoint[] p;
		internal readonly IntRectangle bound;
		
		private int flags;

		public Geofence(GeofenceService geoService, int geoId) : base(geoService, geoId)
		{
			Status = State.None;
			// The array has 51 slots: up to 50 vertices plus the closing copy of the first vertex
			// that Normalize writes at index Count.
			p = new IntPoint[51];
			bound = new IntRectangle();
		}

		/// <summary>
		/// Empty slots are created on first access, so Normalize can write p[Count] or p[4] without
		/// allocating first.
		/// </summary>
		public IntPoint this[int idx]{
			get{
				var point = p[idx] ;
				if(point == null){
					point = new IntPoint();
					p[idx] = point;
				}
				return point;
			}
		}

		internal bool AddPoint(int idx, string lat, string lon)
		{
			return this[idx].AddPoint(lat, lon);
		}

		internal void Normalize()
		{
			// A four-point fence whose last two points are all zero is read as two opposite
			// corners of a rectangle. For p0=(x0,y0) and p1=(x1,y1), the corners become
			// p1=(x1,y0), p2=(x1,y1), p3=(x0,y1), and p4=(x0,y0) closes the ring.
			if ((Count == 0x04) && (p[2].X == 0) && (p[2].Y == 0)
				&& (p[3].X == 0) && (p[3].Y == 0))
			{
				p[2].X = p[1].X;
				p[2].Y = p[1].Y;
				p[3].Y = p[1].Y;
				p[1].Y = p[0].Y;
				p[3].X = p[0].X;
				this[4].X = p[0].X;
				this[4].Y = p[0].Y;
			}else{
				// Any other polygon is closed by copying the first vertex into slot Count, which
				// the edge loops in Contains and GetMinBoundaryDist read as p[i + 1].
				var tmp = this[Count];
				tmp.X = p[0].X;
				tmp.Y = p[0].Y;
			}

			bound.AdjustBound(this);
		}

		internal short Sum()
		{
			return 0;
		}

		public const int PREC = 1000;

		/// <summary>
		/// An Unknown fence is frozen. A None fence is classified silently, with no enter or exit
		/// event, so a new or edited fence does not report a crossing it never saw.
		/// </summary>
		internal State Test(IntPoint point)
		{
			if (Status == State.Unknown)
				return State.Unknown;

			switch (Status)
			{
				case State.Inside:
					{
						var contains = Contains(point);
						if (!contains)
						{
							var mbd = GetMinBoundaryDist(point);

							// Leaving needs the point to be more than 25 units from every edge,
							// not just outside the polygon. This keeps position jitter along the
							// border from toggling the state.
							if (mbd > BOUNDARY_THRESH)
							{
								Logger.Debug(TAG, string.Format(" mbd ({0}) >thresh! - setting outside ", mbd));
								Status = State.Outside;
								OnEnterExit(false);
							}
						}
					}
					break;

				case State.Outside:
					// Strict bounding-box test: a point outside the box cannot be inside the
					// polygon, so the costlier crossing test is skipped.
					if (!bound.Contains(point))
						return Status;

					if (Contains(point))
					{
						Status = State.Inside;
						OnEnterExit(true);
					}

					break;

				case State.None:
					var contain = Contains(point);
					Status = (contain ? State.Inside: State.Outside);
					break;
			}

			return Status;
		}

		public enum State { None, Unknown, Inside, Outside };

		public bool Enter { get; set; }

		private void OnEnterExit(bool enter){
			Enter = enter;

			Logger.Debug(TAG, string.Format("{0} Geofence '{1}'", (enter ? "Entered": "Exited"), Name));

			// An over-speed episode still running when the vehicle exits is closed here, with the
			// default end reason Exit.
			if (!enter && IsOverSpeed)
			{
				SendOverSpeedEvent(false, MaxAverageOverSpeed);
			}

			geoService.OnEnterExit(this, enter);

			if (PopupFlag)
			{
				ServiceContainer.GetService<IPopupService>().Popup<Geofence>(GeoPopup, this);
			}
		}

		/// <summary>
		/// Counts the edges that cross the horizontal line through the point to its left. When an
		/// edge straddles that line, both ends to the left count directly. Otherwise the cross
		/// product decides which side of the edge the point lies on. An odd count means inside.
		/// </summary>
		private bool Contains(IntPoint point)
		{
			// Crossing number algorithm.
			int cn = 0;
			for (int i = 0; i < Count; i++)
			{
				var thisY =  p[i].Y >= point.Y;
				var nextY = p[i + 1].Y >= point.Y;

				if (thisY != nextY)
				{
					if ((p[i].X < point.X) && (p[i + 1].X < point.X))
						++cn;
					else if ((p[i].X < point.X) || (p[i + 1].X < point.X))
					{
						int E1 = p[i + 1].Y - p[i].Y;
						int N1 = point.X - p[i].X;
						int N2 = point.Y - p[i].Y;                
						int E2 = p[i + 1].X - p[i].X;

						int cross = E1 * N1 - N2 * E2;
						if (N2 == 0x00)
						{
							if (N1 > 0x00)
								++cn;
						}
						else if (N2 < 0x00)
						{
							if (cross < 0x00)
								++cn;
						}
						else
						{
							if (cross >= 0x00)
								++cn;
						}
					}
				}
			}
	
			return ((cn % 0x02) == 0x00)? false: true;
		}

		private long GetMinBoundaryDist(IntPoint point)
		{
			short i;
			var mb = DistanceToSegment(p[1].X - p[0].X,
					p[1].Y - p[0].Y,
					point.X - p[0].X,
					point.Y - p[0].Y);

			for (i = 1; i < Count; i++)
			{
				var tmp = DistanceToSegment(p[i + 1].X - p[i].X,
						p[i + 1].Y - p[i].Y,
						point.X - p[i].X,
						point.Y - p[i].Y);

				if (tmp < mb)
					mb = tmp;
			}

			return mb;
		}

		/// <summary>
		/// Computes a square root bit by bit, trying each result bit from 2^15 down to 2^0. For
		/// val=16, the tests fail until place=4, where recTest=16 fits, giving root 4 and remainder
		/// 0. Later tests of 20 and 9 fail, so it returns 4.
		/// </summary>
		public static long IntegerSqrt(long val)
		{
			int recTest,                  /* a running test in the reconstruction loop */
			newRoot = 0,                  /* the partial answer, and eventually the root */         
			place = 0x8000,               /* the "test value" for each iteration */         
			log2 = 15,                    /* binary logarithm of place */
			loopCount;                    // set to zero on termination of loop

			do
			{
				if (val >= (recTest= (newRoot<<1)+place << log2--))
				{
					newRoot += place;
					val -= recTest;
				}

				loopCount = (place >> 1);
				place = loopCount;
			}while(loopCount > 0);
	
			return newRoot;
		}
		
		/// <summary>
		/// (x2,y2) is the edge vector B−A and (x,y) is P−A. The projection of P onto the edge is
		/// kept in thousandths and clamped to 0..1000, so the nearest point stays on the segment.
		/// Example: edge (10,0) and P (5,3) give a=100 and tp=50000. The projection is 500, so the
		/// nearest point is (5,0) and the result is IntegerSqrt(9)=3.
		/// </summary>
		public static long DistanceToSegment( int x2, int y2, int x, int y)
		{
			long dist, 	//!< min dist to line seg AB and point P.
			pointXSeg,	//!< point x on seg AB.
			pointYSeg;  //!< point y on seg AB.

			// Handle degenerate seg A = B: Return value = |AP|

			if (x2 == 0 && y2 == 0)
			{
				pointXSeg = 0;
				pointYSeg = 0;
			}else{
				long a = x2 * x2 + y2 * y2;
				long tp = (x * x2 + y * y2) * (long)PREC;

				// A = B has been excluded
				if ( a == 0 )
						a = 1;

				var projectionPermille = Math.Min(Math.Max(tp / a, 0 ), PREC);
				pointXSeg = projectionPermille * x2;
				pointYSeg = projectionPermille * y2;
				pointXSeg /= PREC;
				pointYSeg /= PREC;
			}

			// Equation requires longer integer multiplication
			return IntegerSqrt((pointXSeg - x) * (pointXSeg - x) + (pointYSeg - y) * (pointYSeg - y));
		}

		/// <summary>
		/// Writes the fence in the same "A" add-command layout that GeofenceService parses: id,
		/// popup bit, name, count, then latitude and longitude text per vertex. The two speed
		/// thresholds are appended only when Available is true. Save and Load round-trip through
		/// this text.
		/// </summary>
		public override string ToString()
		{
			var bld = new StringBuilder();

			bld.Append("A,");
			bld.Append(GeoId).Append(',');
			bld.Append(PopupFlag ? "1" : "0").Append(',');
			bld.Append(Name).Append(',');
			bld.Append(Count);

			for(int i = 0; i < Count; i++)
			{
				var point = this.p[i];
				bld.Append(',').Append(point.latText).Append(',').Append(point.lonText);
			}

			if (Available)
			{
				bld.Append(',').Append(SpeedStartThreshold);
				bld.Append(',').Append(SpeedEndThreshold);
			}

			return bld.ToString();
		}

		public bool PopupFlag { get{
				return (this.flags & 1) != 0; 
			}

			set { 
				if(value){
					flags |= 1;
				}else{
					flags &= ~1;
				}
			}
		}


		/// <summary>
		/// The bounds are built on signed coordinate values. The sign of each extreme is also kept in
		/// the geofence's flags, above bit 0 (the popup bit).
		/// </summary>
		internal class IntRectangle
		{
			public const int GFF_TLXNEG = 0x02;
			public const int GFF_TLYNEG = 0x04;
			public const int GFF_BRXNEG = 0x08;
			public const int GFF_BRYNEG = 0x10;
     
			private IntPoint topLeft;
			private IntPoint bottomRight;

			internal IntRectangle()
			{
				topLeft = new IntPoint();
				bottomRight = new IntPoint();
			}

			/// <summary>
			/// Scans vertices 0..Count−1 for the minimum and maximum X and Y. Each time a new
			/// extreme replaces the running one, the matching flag bit records whether it is
			/// negative.
			/// </summary>
			internal void AdjustBound(Geofence geo)
			{
				int i;

				topLeft.X = geo.p[0].X;
				for (i = 0; i < geo.Count; i++)
				{
					if (geo.p[i].X < topLeft.X)
					{
						if (geo.p[i].X != Math.Abs(geo.p[i].X))
							geo.flags |= GFF_TLXNEG;
						else
							geo.flags &= ~(GFF_TLXNEG);

						topLeft.X = geo.p[i].X;
					}
				}

				topLeft.Y = geo.p[0].Y;
				for (i = 0; i < geo.Count; i++)
				{
					if (geo.p[i].Y < topLeft.Y)
					{
						if (geo.p[i].Y != Math.Abs(geo.p[i].Y))
							geo.flags|= GFF_TLYNEG;
						else
							geo.flags &= ~(GFF_TLYNEG);

						topLeft.Y = geo.p[i].Y;
					}
				}


				bottomRight.X = geo.p[0].X;
				for (i = 0; i < geo.Count; i++)
				{
					if (geo.p[i].X > bottomRight.X)
					{
						if (geo.p[i].X != Math.Abs(geo.p[i].X))
							geo.flags |= GFF_BRXNEG;
						else
							geo.flags &= ~(GFF_BRXNEG);

						bottomRight.X = geo.p[i].X;
					}
				}

				bottomRight.Y = geo.p[0].Y;
				for (i = 0; i < geo.Count; i++)
				{
					if (geo.p[i].Y > bottomRight.Y)
					{
						if (geo.p[i].Y != Math.Abs(geo.p[i].Y))
							geo.flags |= GFF_BRYNEG;
						else
							geo.flags &= ~(GFF_BRYNEG);

						bottomRight.Y = geo.p[i].Y;
					}
				}

			}

			internal bool Contains(IntPoint point)
			{
				var x = point.X;
				var y = point.Y;

				// Both comparisons are strict, so a point exactly on the box edge counts as
				// outside.
				var conY = (y < bottomRight.Y) && (y > topLeft.Y);
				var conX = (x < bottomRight.X) && (x > topLeft.X);

				if(conY && conX){
					return true;
				}

				return false;
			}
		}
	}
}
