/*
 * Names turret positions as integer codes: zero and positive values for inject and sample slots,
 * negative values for wash, waste and control positions.
 */
namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// Positions on the turret
    /// </summary>
    public enum TurretPosition
    {
        /// <summary>
        /// TurretPositionString writes most members as their number, so T_Sample5 gives "5" and
        /// T_WASH_A2 gives "-4". LocalizedTurretPosition uses the member name as the resource key,
        /// so renaming a member breaks its lookup.
        /// </summary>
        T_Inject = 0,
        T_Sample1 = 1,
        T_Sample2 = 2,
        T_Sample3 = 3,
        T_Sample4 = 4,
        T_Sample5 = 5,
        T_Sample6 = 6,
        T_Sample7 = 7,
        T_Sample8 = 8,
        T_Sample9 = 9,
        T_Sample10 = 10,
        T_Sample11 = 11,
        T_Sample12 = 12,
        T_Sample13 = 13,
        T_Sample14 = 14,
        T_Sample15 = 15,
        T_Sample16 = 16,
        T_B = -1,
        T_C = -2,
        T_WASH_A1 = -3,
        T_WASH_A2 = -4,
        T_WASH_A3 = -5,
        T_WASH_A4 = -6,
        T_WASH_A5 = -7,
        T_WASH_A6 = -8,
        T_WASH_B1 = -9,
        T_WASH_B2 = -10,
        T_WASH_B3 = -11,
        T_WASH_B4 = -12,
        T_WASTE_A1 = -13,
        T_WASTE_A2 = -14,
        T_WASTE_A3 = -15,
        T_WASTE_B1 = -16,
        T_WASTE_B2 = -17,
        T_NO_MOVE = -20,
        T_HOME = -21,
        /// <summary>
        /// TurretPositionString writes these two as "A" and "B" rather than -50 and -51.
        /// </summary>
        T_A_Washes = -50,
        T_B_Washes = -51,
        CURR_WASTE_VIAL = -52,
    }
}
