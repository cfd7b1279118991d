/*
 * Thirty-five parameter codes, PYX1 to PYX35, where each member's value equals its number. Casting
 * an int from 1 to 35 gives the matching member. Casting 0 or any value above 35 gives a value
 * with no named member.
 */
namespace DORBETRA.Elrerio.Utility.Enums
{
    public enum PyxoomParamEnum
    {
        PYX1 = 1,
        PYX2 = 2,
        PYX3 = 3,
        PYX4 = 4,
        PYX5 = 5,
        PYX6 = 6,
        PYX7 = 7,
        PYX8 = 8,
        PYX9 = 9,
        PYX10 = 10,
        PYX11 = 11,
        PYX12 = 12,
        PYX13 = 13,
        PYX14 = 14,
        PYX15 = 15,
        PYX16 = 16,
        PYX17 = 17,
        PYX18 = 18,
        PYX19 = 19,
        PYX20 = 20,
        PYX21 = 21,
        PYX22 = 22,
        PYX23 = 23,
        PYX24 = 24,
        PYX25 = 25,
        PYX26 = 26,
        PYX27 = 27,
        PYX28 = 28,
        PYX29 = 29,
        PYX30 = 30,
        PYX31 = 31,
        PYX32 = 32,
        PYX33 = 33,
        PYX34 = 34,
        PYX35 = 35

    }
}
