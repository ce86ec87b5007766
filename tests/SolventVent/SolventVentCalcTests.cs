/*
 * Tests SolventVentCalc: its built-in solvent table, the injection rate and vent time it derives
 * from solvent and conditions, how it shows a stored pressure in each unit and base, and its
 * volume limit.
 */
using System;
using SolventVentCalculator;
using Xunit;

namespace Tests.SolventVent
{
	public class SolventVentCalcTests
	{
		[Fact]
		public void ShipsTheEighteenSolventsInEnumOrder()
		{
			var calc = new SolventVentCalc();
			// There is one solvent per enum member, with position i holding enum value i.
			Assert.Equal(Enum.GetValues(typeof(SolventEnum)).Length, calc.Solvents.Length);
			for (int i = 0; i < calc.Solvents.Length; i++)
				Assert.Equal((SolventEnum)i, calc.Solvents[i].SolventType);
		}

		[Fact]
		public void SuggestsTheVentTimeFromTheSolventAndConditions()
		{
			var calc = new SolventVentCalc();
			calc.CurrentSolvent = SolventEnum.acetone;
			calc.PressureUnits = Units.PSI;
			calc.InletPressure = 5m;            // gauge
			calc.InletTemp = 25m;
			calc.VentFlow = 100m;
			calc.InjectedVolume = 50m;
			calc.ResidualSolvent = 10m;
			// Acetone: 251.2 mmHg at 25 °C; 4.087 mmol/min of vent gas at 19.70 psia carries
			// 1.707 mmol/min of vapour = 99.11 µL/min of liquid; /0.9 for 10 % residual.
			Assert.Equal(110.13, calc.InjectionRate, 2);
			// 0.454 min matches 50 µL over 110.13 µL/min, the injected volume divided by the rate.
			Assert.Equal(0.454, calc.SuggVentTime, 3);
			Assert.Equal(calc.SuggVentTime / 2, calc.ValveTime, 6);

			// A less volatile solvent needs longer.
			calc.CurrentSolvent = SolventEnum.water;
			Assert.True(calc.SuggVentTime > 10 * 0.454);
		}

		[Fact]
		public void ShowsPressuresInTheChosenUnitsAndBase()
		{
			var calc = new SolventVentCalc();
			// The defaults read as gauge PSI: 15.005 psia less about 14.696 gives 0.309; in
			// absolute bar the reading is this value divided by 1e6.
			calc.NVentPressure = 1034565.7123490932;     // 15.005 psia
			Assert.Equal(0.309158, (double)calc.InletPressure, 6);
			calc.PressureUnits = Units.KPA;
			Assert.Equal(2.131571, (double)calc.InletPressure, 6);
			calc.VentPressureBase = PressureBase.Absolute;
			calc.PressureUnits = Units.BAR;
			Assert.Equal(1.034566, (double)calc.InletPressure, 6);
		}

		[Fact]
		public void RejectsAVolumeOutsideItsLimits()
		{
			var calc = new SolventVentCalc();
			calc.MaximumInjectedVolume = 100m;
			// The setter's error may come wrapped, so its base exception is what gets checked.
			var e = Assert.ThrowsAny<Exception>(() => calc.InjectedVolume = 150m);
			Assert.IsType<ArgumentOutOfRangeException>(e.GetBaseException());
		}
	}
}
