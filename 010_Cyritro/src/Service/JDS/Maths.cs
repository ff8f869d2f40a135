/*
 * Static geodesy and unit-conversion helpers. Angles come in as degrees and are turned into
 * radians before any trigonometry. AngularDistance computes the haversine central angle that
 * DistanceHaversine and IntermediatePoint build on, while DistanceVincenty iterates on an
 * ellipsoid instead. Destination and IntermediatePoint write their result through
 * origin.SetPosition and return origin. The remaining methods are fixed-factor conversions for
 * length, time, temperature, pressure, volume and mass.
 */
using System;

namespace Cyritro.Service.JDS
{
	public static class Maths
	{
		/// <summary>
		/// Sphere radius used by DistanceHaversine and Destination; distances going in and coming
		/// out are in whatever unit this radius uses.
		/// </summary>
		private const int EARTH_RADIUS = 6378135;
		/// <summary>
		/// Relative change in λ below which the Vincenty loop stops.
		/// </summary>
		private const double EPSILON = 1e-13;

		// 0.621371192 statute miles per kilometre
		private const double MILES_TO_KILOMETRES = 0.621371192;

		/// <summary>
		/// Wraps by whole turns into [-180, 180], and both ends stay as they are. For example, 190
		/// gives -170 and -540 gives -180.
		/// </summary>
		public static double FixLongitudinalAngle(double angle)
		{
			while (angle < -180)
				angle += 360;
			while (angle > 180)
				angle -= 360;
			return angle;
		}

		/// <summary>
		/// Reflects at the poles, so 100 becomes 80.
		/// </summary>
		public static double FixLatitudinalAngle(double angle)
		{
			// Wrapping first keeps the value within [-180, 180], so each reflection loop below
			// runs at most once. For example, -100 reflects to -180 - (-100) = -80, and 170
			// reflects to 10.
			angle = FixLongitudinalAngle(angle);
			while (angle < -90)
				angle = -180 - angle;
			while (angle > 90)
				angle = 180 - angle;
			return angle;
		}

		public static double DegreesToRadians(double degrees)
		{
			if (degrees != 0)
				return (degrees * Math.PI) / 180.0;
			return degrees;
		}

		public static double RadiansToDegrees(double radains)
		{
			if (radains != 0)
				return (radains / Math.PI) * 180;
			return radains;
		}

		public static double KilometresToMiles(double kilometres)
		{
			return kilometres * MILES_TO_KILOMETRES;
		}

		public static double MilesToKilometres(double miles)
		{
			return miles / MILES_TO_KILOMETRES;
		}

		/// <summary>
		/// C# % keeps the sign of the dividend, so a negative remainder is shifted up by one turn:
		/// -π/2 gives 3π/2.
		/// </summary>
		public static double NormaliseAngle(double radians)
		{
			radians %= (Math.PI*2);
			if (radians < 0)
				radians += Math.PI * 2;
			return radians;
		}

		/// <summary>
		/// Adds half a turn and then normalises, so 0 becomes π and 3π/2 becomes π/2.
		/// </summary>
		public static double ReverseAngle(double radians)
		{
			return NormaliseAngle(radians + Math.PI);
		}

		/// <summary>
		/// Multiplies the central angle in radians by EARTH_RADIUS.
		/// </summary>
		public static double DistanceHaversine(GpsPosition origin, GpsPosition destination)
		{
			return AngularDistance(origin, destination) * EARTH_RADIUS;
		}

		/// <summary>
		/// Iterative ellipsoid distance. The reduced latitudes U1 and U2 come from the flattening
		/// f, and λ is then refined until it settles. The result is in the units of a and b.
		/// </summary>
		public static double DistanceVincenty(GpsPosition origin, GpsPosition destination)
		{
			var a = 6378137d;
			var b = 6356752.3142d;
			var f = 1 / 298.257223563; // WGS-84 ellipsiod 
			var L = DegreesToRadians(origin.Latitude);
			var L2 = DegreesToRadians(destination.Latitude);
			var λ1 = DegreesToRadians(origin.Longitude);
			var λ2 = DegreesToRadians(destination.Longitude);
			var sqA = a * a;
			var sqB = b * b;
			// Second eccentricity squared, (a² − b²)/b², which is later scaled by cos²α into c for
			// A and B.
			var f2 = (sqA - sqB) / sqB;
			var L3 = λ2 - λ1;
			var tanU1 = Math.Tan(L);
			var U1 = Math.Atan((1 - f) * tanU1);
			var cosU1 = Math.Cos(U1);
			var sinU1 = Math.Sin(U1);
			var tanU2 = Math.Tan(L2);
			var U2 = Math.Atan((1 - f) * tanU2);
			var cosU2 = Math.Cos(U2);
			var sinU2 = Math.Sin(U2);
			var sinU1sinU2 = sinU1 * sinU2;
			var cosU1cosU2 = cosU1 * cosU2;
			var sinU1cosU2 = sinU1 * cosU2;
			var cosU1sinU2 = cosU1 * sinU2;
			var λ = L3;

			#region Start Iteration Loop

			var A = 0d;
			var B = 0d;
			var sigma = 0d;
			var deltaSigma = 0d;
			// Runs at most 20 passes. A break is allowed only from the third pass on (i > 1), and
			// only when the relative change of λ is below EPSILON. If λ comes out as zero, the
			// ratio is NaN or infinite, the test fails and all 20 passes run.
			for (var i = 0; i < 20; i++)
			{
				var λ0 = λ;
				var sinλ = Math.Sin(λ);
				var cosλ = Math.Cos(λ);

				// a1 is (cosU2·sinλ)², and together with a2 it forms sin²σ.
				var a1 = cosU2 * sinλ * (cosU2 * sinλ);
				var a2 = Math.Pow((cosU1sinU2 - (sinU1cosU2 * cosλ)), 2d);
				var sqSinSigma = a1 + a2;

				var sq = Math.Sqrt(sqSinSigma);

				var x = sinU1sinU2 + (cosU1cosU2 * cosλ);
				sigma = Math.Atan2(sq, x);
				// Coincident points give sin²σ = 0, so sinα is set to 0 there to avoid dividing by
				// zero.
				var sinα = (sqSinSigma == 0) ? 0 : (cosU1cosU2 * sinλ / sq);
				// cos(asin(sinα)) squared equals 1 − sin²α.
				var cosSqAlpha0 = Math.Cos(Math.Asin(sinα));
				var cosSqα = cosSqAlpha0 * cosSqAlpha0;
				// cos²α is zero for lines along the equator; there cos2σm is taken as 0 instead of
				// dividing.
				var cos2Sigmam = (cosSqα == 0) ? 0 : (x - 2 * sinU1sinU2 / cosSqα);
				var c = (cosSqα * f2);
				var sqCos2Sigmam = cos2Sigmam * cos2Sigmam;
				A = 1 + c / 16384 * (4096 + c * (-768 + c * (320 - 175 * c)));
				B = c / 1024 * (256 + c * (-128 + c * (74 - 47 * c)));
				deltaSigma = B * sq * (cos2Sigmam + B / 4 * (x * (-1 + 2 * sqCos2Sigmam) - B / 6 * cos2Sigmam * (-3 + 4 * sqSinSigma) * (-3 + 4 * sqCos2Sigmam)));
				var C = f / 16 * cosSqα * (4 + f * (4 - 3 * cosSqα));
				λ = L3 + (1 - C) * f * sinα * (sigma + C * sq * (cos2Sigmam + C * x * (-1 + 2 * sqCos2Sigmam)));

				var delta = Math.Abs((λ - λ0) / λ);
				if (i > 1 && delta < EPSILON)
					break;
			}

			#endregion Start Iteration Loop

			// Ellipsoid distance from the minor axis b, the coefficient A and the corrected arc σ
			// − Δσ.
			var s = b * A * (sigma - deltaSigma);

			return s;
		}

		/// <summary>
		/// Haversine formula returning the central angle in radians. Example: two equator points
		/// 90° apart give a = 1·1·sin²(45°) = 0.5, and 2·atan2(√0.5, √0.5) = π/2.
		/// </summary>
		public static double AngularDistance(GpsPosition point1, GpsPosition point2)
		{
			var lat1 = DegreesToRadians(point1.Latitude);
			var lat2 = DegreesToRadians(point2.Latitude);
			var dLat = DegreesToRadians(point2.Latitude - point1.Latitude);
			var dLon = DegreesToRadians(point2.Longitude - point1.Longitude);

			var a =
					Math.Pow(Math.Sin(dLat / 2), 2) +
					Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLon / 2), 2);
			return 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
		}

		/// <summary>
		/// Initial bearing in degrees from origin toward destination, measured clockwise from
		/// north. NormaliseAngle moves atan2's (−π, π] output into one positive turn. Example:
		/// heading east along the equator, φ1 = φ2 = 0 gives atan2(sinΔλ, 0) = π/2, so the result
		/// is 90.
		/// </summary>
		public static double Heading(GpsPosition origin, GpsPosition destination)
		{
			var φ1 = DegreesToRadians(origin.Latitude);
			var φ2 = DegreesToRadians(destination.Latitude);
			var cosφ2 = Math.Cos(φ2);
			var Δλ = DegreesToRadians(destination.Longitude - origin.Longitude);
			return RadiansToDegrees(NormaliseAngle(Math.Atan2(Math.Sin(Δλ) * cosφ2,
				(Math.Cos(φ1) * Math.Sin(φ2)) - (Math.Sin(φ1) * cosφ2 * Math.Cos(Δλ)))));
		}

		/// <summary>
		/// Finds the point at the given fraction of the great-circle arc. It weights the two
		/// endpoints' unit vectors by sin((1−f)δ)/sinδ and sin(fδ)/sinδ, then converts back to
		/// latitude and longitude. The answer is written into origin by SetPosition, and origin is
		/// returned.
		/// </summary>
		public static GpsPosition IntermediatePoint(GpsPosition origin, GpsPosition destination, double fraction)
		{
			if (fraction > 1 || fraction < 0)
				throw new ArgumentOutOfRangeException("fraction must be between 0 and 1");
			var φ1 = DegreesToRadians(origin.Latitude);
			var φ2 = DegreesToRadians(destination.Latitude);
			var λ1 = DegreesToRadians(origin.Longitude);
			var λ2 = DegreesToRadians(destination.Longitude);
			var cosφ1 = Math.Cos(φ1);
			var cosφ2 = Math.Cos(φ2);
			var δ = AngularDistance(origin, destination);
			// sinδ is zero when the two points coincide or are antipodal, which makes a and b
			// non-finite.
			var sinδ = Math.Sin(δ);
			var a = Math.Sin((1 - fraction) * δ) / sinδ;
			var b = Math.Sin(fraction * δ) / sinδ;
			var x = a * cosφ1 * Math.Cos(λ1) + b * cosφ2 * Math.Cos(λ2);
			var y = a * cosφ1 * Math.Sin(λ1) + b * cosφ2 * Math.Sin(λ2);
			var z = a * Math.Sin(φ1) + b * Math.Sin(φ2);
			origin.SetPosition(
				true,
				RadiansToDegrees(Math.Atan2(z, Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2)))),
				RadiansToDegrees(Math.Atan2(y, x)));
			return origin;
		}

		/// <summary>
		/// Moves origin by distance along heading (in degrees) on the sphere. Distance is turned
		/// into an angle by dividing by EARTH_RADIUS, so it must be in that radius's unit. The
		/// longitude offset from atan2 is added to origin.Longitude in degrees, and the result is
		/// written back into origin, which is returned.
		/// </summary>
		public static GpsPosition Destination(GpsPosition origin, double heading, double distance)
		{
			var φ1 = DegreesToRadians(origin.Latitude);
			var λ1 = DegreesToRadians(origin.Longitude);
			var sinφ1 = Math.Sin(φ1);
			var δ = distance / EARTH_RADIUS; //Angular Distance
			var bRad = DegreesToRadians(heading);
			var sinδ = Math.Sin(δ);
			var cosδ = Math.Cos(δ);
			var φ2 = Math.Asin(sinφ1 * cosδ + Math.Cos(φ1) * sinδ * Math.Cos(bRad));
			origin.SetPosition(true, RadiansToDegrees(φ2), RadiansToDegrees(Math.Atan2(Math.Sin(bRad) * sinδ * Math.Cos(φ2), cosδ - sinφ1 * Math.Sin(φ2))) + origin.Longitude);
			return origin;
		}

		/// <summary>
		/// Feet-per-metre factor; MetersToFeet multiplies by the same value.
		/// </summary>
		public static double FeetToMeters(double value)
		{
			return value / 3.2808399;
		}

		public static double MetersToFeet(double value)
		{
			return value * 3.2808399;
		}

		public static double MetersToKM(double value)
		{
			return value / 1000;
		}
		/// <summary>
		/// Takes and returns float, so the product keeps float precision.
		/// </summary>
		public static float KMToMeters(float value)
		{
			return value * 1000;
		}


		public static double MetersToMiles(double value)
		{
			// Metres per statute mile, rounded to 1609.3; KMToMiles uses 1.609344 instead.
			return value / 1609.3;
		}

		public static double MilesToMeters(double value)
		{
			return value * 1609.3;
		}

		public static double KMToMiles(double value)
		{
			return value / 1.609344;
		}

		public static decimal KMToMiles(decimal value)
		{
			return value / 1.609344m;
		}

		/// <summary>
		/// The int is converted to decimal before dividing, so 16 gives about 9.94 as a decimal.
		/// </summary>
		public static decimal KMToMiles(int value)
		{
			return value / 1.609344m;
		}

		public static double MilesToKM(double value)
		{
			return value * 1.609344;
		}

		public static double InchesToCM(double value)
		{
			return value * 2.54;
		}

		public static double InchesToMeters(double value)
		{
			return value * 0.0254;
		}

		public static double CMToInches(double value)
		{
			return value / 2.54;
		}
		/// <summary>
		/// value / 100 is computed in float and only then widened to double.
		/// </summary>
		public static double CMToMeters(float value)
		{
			return value / 100;
		}


		public static double CMToFeet(double value)
		{
			return value * 0.0328084;
		}

		public static double YardToMeter(double value)
		{
			return value * 0.9144;
		}

		public static double MetersToYards(double value)
		{
			return value * 1.09361;
		}

		public static double MilliMeterToMeter(double value)
		{
			return value / 1000;
		}

		/// <summary>
		/// TimeSpan does the scaling, so values beyond TimeSpan's range throw OverflowException.
		/// </summary>
		public static double MinuteToSec(double value)
		{
			return TimeSpan.FromMinutes(value).TotalSeconds;
		}

		public static double HourToSec(double value)
		{
			return TimeSpan.FromHours(value).TotalSeconds;
		}

		public static double DayToSec(double value)
		{
			return TimeSpan.FromDays(value).TotalSeconds;
		}

		/// <summary>
		/// Weeks are turned into days before TimeSpan is used, so 1 gives 604800.
		/// </summary>
		public static double WeekToSec(double value)
		{
			return TimeSpan.FromDays(value * 7).TotalSeconds;
		}

		public static double SecToDay(double value)
		{
			return TimeSpan.FromSeconds(value).TotalDays;
		}

		public static double SecToHour(double value)
		{
			return TimeSpan.FromSeconds(value).TotalHours;
		}

		public static double SecToMinute(double value)
		{
			return TimeSpan.FromSeconds(value).TotalMinutes;
		}

		/// <summary>
		/// Absolute temperatures shift by 32, so 212 gives 100.
		/// </summary>
		public static double FahrenheitToCelsius(double value)
		{
			return (value - 32) * 5 / 9;
		}

		public static double CelsiusToFahrenheit(double value)
		{
			return value * 9 / 5 + 32;
		}

		/// <summary>
		/// The interval versions only scale by 1.8 and skip the 32 offset, so a difference of 18 °F
		/// is 10 °C.
		/// </summary>
		public static double FahrenheitIntervalToCelsius(double value)
		{
			return value / 1.8;
		}

		public static double CelsiusIntervalToFahrenheit(double value)
		{
			return value * 1.8;
		}

		public static double KiloPascalsToPSI(double value)
		{
			return value / 6.894757;
		}

		public static double PSIToKiloPascals(double value)
		{
			return value * 6.894757;
		}

		public static double LitresToUSGallons(double value)
		{
			return value * 0.2642;
		}

		public static double LitresToUKGallons(double value)
		{
			return value * 0.22;
		}

		/// <summary>
		/// Imperial gallons use the factor 0.22 in both directions, and US gallons use 0.2642.
		/// </summary>
		public static double UKGallonsToLitres(double value)
		{
			return value / 0.22;
		}

		public static double USGallonsToLitres(double value)
		{
			return value / 0.2642;
		}

		public static double USGallonsToUKGallons(double value)
		{
			return value * 0.832;
		}

		/// <summary>
		/// PoundsToKG and KGToPound use separately rounded factors, so a round trip comes close to
		/// the input but not exactly back to it.
		/// </summary>
		public static double PoundsToKG(double value)
		{
			return value * 0.4536;
		}

		public static double KGToPound(double value)
		{
			return value * 2.204;
		}

		public static double GramToKG(double value)
		{
			return value / 1000;
		}

		public static double KGToGram(double value)
		{
			return value * 1000;
		}

		public static double OunceToKG(double value)
		{
			return value / 35.274;
		}

		public static double KGToOunce(double value)
		{
			return value * 35.274;
		}
	}
}
