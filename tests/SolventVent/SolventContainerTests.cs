/*
 * Tests SolventContainer: its XML round trip, lookup of solvents by SolventEnum and by name, and
 * how its solvents setter treats null and the caller's array.
 */
using System;
using SolventVentCalculator;
using Xunit;

namespace Tests.SolventVent
{
	public class SolventContainerTests
	{
		static SolventContainer Make()
		{
			var c = new SolventContainer();
			// The order matters for lookup by enum; in each constructor call the third argument
			// becomes B_constant and the last becomes BoilingPoint.
			c.solvents = new[] {
				new Solvent("acetone", 7.02447, 1161.0, 58.08, 0.791, 56.2),
				new Solvent("acetonitrile", 7.33986, 1482.29, 41.05, 0.786, 81.6),
				new Solvent("dichloromethane", 7.0803, 1138.91, 84.93, 1.325, 39.8),
			};
			return c;
		}

		[Fact]
		public void RoundTripsThroughXmlAndFindsSolventsByEnumAndName()
		{
			var back = SolventContainer.DeserializeToObject(Make().ToXmlString());
			Assert.Equal(3, back.solvents.Length);
			Solvent s = back.GetSolvent(SolventEnum.acetonitrile);
			Assert.Equal("acetonitrile", s.Name);
			Assert.Equal(1482.29, s.B_constant);
			Assert.Equal(81.6, s.BoilingPoint);
			Assert.Equal(SolventEnum.dichloromethane, back.GetSolvent("dichloromethane").SolventType);
		}

		[Fact]
		public void UnknownOrUnlistedSolventsThrow()
		{
			var c = Make();
			// A name missing from the list throws, and so does reading SolventType for a name that
			// is no enum member.
			Assert.Throws<ArgumentException>(() => c.GetSolvent("benzene"));
			Assert.Throws<ArgumentException>(() => new Solvent("benzene", 0, 0, 0, 0, 0).SolventType);
			// The array is indexed by the enum's value: a solvent past the list's end is not there.
			Assert.Throws<IndexOutOfRangeException>(() => c.GetSolvent(SolventEnum.toluene));
		}

		[Fact]
		public void NullAssignmentKeepsTheListAndTheContainerKeepsItsOwnCopy()
		{
			var c = new SolventContainer();
			var arr = new[] { new Solvent("acetone", 1, 2, 3, 4, 5) };
			c.solvents = arr;
			// Changing the caller's array after assignment does not reach the container, and
			// assigning null keeps the earlier list.
			arr[0] = new Solvent("water", 0, 0, 0, 0, 0);
			c.solvents = null;
			Assert.Equal("acetone", c.GetSolvent(SolventEnum.acetone).Name);
		}
	}
}
