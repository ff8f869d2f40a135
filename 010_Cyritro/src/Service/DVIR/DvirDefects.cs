/*
 * Converts between a comma-separated list of part ids and three sets of defect flags. Parsing
 * tests each id against the tractor enum first, then trailer 1, then trailer 2, and sets the bool
 * property named after the matching enum member by reflection. DefectValues goes the other way: it
 * collects every true property and parses its name back into an id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Service.DVIR
{
	/// <summary>
	/// The defective parts of a report. DefectValues lists their part ids, comma separated; the
	/// ids of the tractor and both trailers do not overlap.
	/// </summary>
	public class DvirDefects
	{
		public TractorDefects Tractor { get; private set; }
		public Trailer1Defects Trailer1 { get; private set; }
		public Trailer2Defects Trailer2 { get; private set; }

		public DvirDefects(string values)
		{
			Tractor = new TractorDefects();
			Trailer1 = new Trailer1Defects();
			Trailer2 = new Trailer2Defects();
			// Null or empty input leaves all three sets with every flag false.
			if (string.IsNullOrEmpty(values))
				return;
			foreach (var v in values.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int id;
				// Entries that are not numbers are skipped. int.TryParse accepts surrounding
				// spaces, so "3, 5" still yields 3 and 5.
				if (!int.TryParse(v, out id))
					continue;
				// An id in none of the three enums is ignored silently.
				if (Enum.IsDefined(typeof(TractorPartTypeID), id))
					Set(Tractor, ((TractorPartTypeID) id).ToString());
				else if (Enum.IsDefined(typeof(Trailer1PartTypeID), id))
					Set(Trailer1, ((Trailer1PartTypeID) id).ToString());
				else if (Enum.IsDefined(typeof(Trailer2PartTypeID), id))
					Set(Trailer2, ((Trailer2PartTypeID) id).ToString());
			}
		}

		public string DefectValues
		{
			get
			{
				var ids = new List<int>();
				ids.AddRange(Ids<TractorPartTypeID>(Tractor));
				ids.AddRange(Ids<Trailer1PartTypeID>(Trailer1));
				ids.AddRange(Ids<Trailer2PartTypeID>(Trailer2));
				// Ids come out grouped as tractor, then trailer 1, then trailer 2, not in input
				// order. An id repeated in the input appears only once.
				return string.Join(",", ids.Select(i => i.ToString()).ToArray());
			}
		}

		static void Set(object defects, string part)
		{
			// Each enum member name must match a public bool property on the defect class, or this
			// call fails.
			defects.GetType().GetProperty(part).SetValue(defects, true, null);
		}

		static IEnumerable<int> Ids<T>(object defects)
		{
			// Every public property is read as a bool, and the name of each true one must be a
			// member of T.
			return defects.GetType().GetProperties()
				.Where(p => (bool) p.GetValue(defects, null))
				.Select(p => (int) Enum.Parse(typeof(T), p.Name));
		}
	}
}
