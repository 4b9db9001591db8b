/*
 * Defines string constants and nothing else: no methods and no state. Each value is its constant's
 * name in lower case, so P14_9 holds "p14_9", and upper-casing a value gives back the name. Names
 * follow one of two forms: a letter prefix with a group number, an underscore and a position
 * within the group, or an L with a single number. Being const, the values are fixed at compile
 * time, and code that writes a constant instead of the literal has its spelling checked by the
 * compiler. ChooseGrp imports the class with using static so the names can be written unqualified.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TexturePackerMonoGameDefinitions
{
    public class hero
    {
        /// <summary>
        /// The D constants form seven groups, D1 to D7, with 28 entries in all. Within each group
        /// the second number runs from 1 without gaps, up to 5, 5, 3, 6, 5, 2 and 2 respectively.
        /// </summary>
        public const string D1_1 = "d1_1";
        public const string D1_2 = "d1_2";
        public const string D1_3 = "d1_3";
        public const string D1_4 = "d1_4";
        public const string D1_5 = "d1_5";
        public const string D2_1 = "d2_1";
        public const string D2_2 = "d2_2";
        public const string D2_3 = "d2_3";
        public const string D2_4 = "d2_4";
        public const string D2_5 = "d2_5";
        public const string D3_1 = "d3_1";
        public const string D3_2 = "d3_2";
        public const string D3_3 = "d3_3";
        /// <summary>
        /// D4 is the largest D group, with six entries, D4_1 to D4_6.
        /// </summary>
        public const string D4_1 = "d4_1";
        public const string D4_2 = "d4_2";
        public const string D4_3 = "d4_3";
        public const string D4_4 = "d4_4";
        public const string D4_5 = "d4_5";
        public const string D4_6 = "d4_6";
        public const string D5_1 = "d5_1";
        public const string D5_2 = "d5_2";
        public const string D5_3 = "d5_3";
        public const string D5_4 = "d5_4";
        public const string D5_5 = "d5_5";
        /// <summary>
        /// D6 and D7 have two entries each; D7_2 is the last D constant.
        /// </summary>
        public const string D6_1 = "d6_1";
        public const string D6_2 = "d6_2";
        public const string D7_1 = "d7_1";
        public const string D7_2 = "d7_2";
        /// <summary>
        /// The L constants take a single number, L1 to L19, with no underscore part, unlike the D
        /// and P groups.
        /// </summary>
        public const string L1 = "l1";
        public const string L2 = "l2";
        public const string L3 = "l3";
        public const string L4 = "l4";
        public const string L5 = "l5";
        public const string L6 = "l6";
        public const string L7 = "l7";
        public const string L8 = "l8";
        public const string L9 = "l9";
        /// <summary>
        /// Entries are ordered by number rather than as text, so L10 follows L9 and not L1.
        /// </summary>
        public const string L10 = "l10";
        public const string L11 = "l11";
        public const string L12 = "l12";
        public const string L13 = "l13";
        public const string L14 = "l14";
        public const string L15 = "l15";
        public const string L16 = "l16";
        public const string L17 = "l17";
        public const string L18 = "l18";
        public const string L19 = "l19";
        /// <summary>
        /// The P constants number 117 in all, in groups P1 to P9 and then P11 to P29, each numbered
        /// from 1 without gaps.
        /// </summary>
        public const string P1_1 = "p1_1";
        public const string P1_2 = "p1_2";
        public const string P1_3 = "p1_3";
        public const string P1_4 = "p1_4";
        public const string P2_1 = "p2_1";
        public const string P2_2 = "p2_2";
        public const string P2_3 = "p2_3";
        public const string P2_4 = "p2_4";
        public const string P3_1 = "p3_1";
        public const string P3_2 = "p3_2";
        public const string P3_3 = "p3_3";
        public const string P4_1 = "p4_1";
        public const string P4_2 = "p4_2";
        public const string P4_3 = "p4_3";
        public const string P4_4 = "p4_4";
        /// <summary>
        /// P5 and P6 are the smallest P groups, with two entries each.
        /// </summary>
        public const string P5_1 = "p5_1";
        public const string P5_2 = "p5_2";
        public const string P6_1 = "p6_1";
        public const string P6_2 = "p6_2";
        public const string P7_1 = "p7_1";
        public const string P7_2 = "p7_2";
        public const string P7_3 = "p7_3";
        public const string P7_4 = "p7_4";
        public const string P7_5 = "p7_5";
        public const string P8_1 = "p8_1";
        public const string P8_2 = "p8_2";
        public const string P8_3 = "p8_3";
        public const string P9_1 = "p9_1";
        public const string P9_2 = "p9_2";
        public const string P9_3 = "p9_3";
        /// <summary>
        /// P11 directly follows P9 in this list and, like P7, has five entries.
        /// </summary>
        public const string P11_1 = "p11_1";
        public const string P11_2 = "p11_2";
        public const string P11_3 = "p11_3";
        public const string P11_4 = "p11_4";
        public const string P11_5 = "p11_5";
        public const string P12_1 = "p12_1";
        public const string P12_2 = "p12_2";
        public const string P12_3 = "p12_3";
        public const string P12_4 = "p12_4";
        public const string P13_1 = "p13_1";
        public const string P13_2 = "p13_2";
        public const string P13_3 = "p13_3";
        public const string P13_4 = "p13_4";
        /// <summary>
        /// P14 is the largest group in the class, with nine entries, P14_1 to P14_9.
        /// </summary>
        public const string P14_1 = "p14_1";
        public const string P14_2 = "p14_2";
        public const string P14_3 = "p14_3";
        public const string P14_4 = "p14_4";
        public const string P14_5 = "p14_5";
        public const string P14_6 = "p14_6";
        public const string P14_7 = "p14_7";
        public const string P14_8 = "p14_8";
        public const string P14_9 = "p14_9";
        public const string P15_1 = "p15_1";
        public const string P15_2 = "p15_2";
        public const string P15_3 = "p15_3";
        public const string P15_4 = "p15_4";
        public const string P15_5 = "p15_5";
        public const string P16_1 = "p16_1";
        public const string P16_2 = "p16_2";
        public const string P16_3 = "p16_3";
        public const string P16_4 = "p16_4";
        public const string P16_5 = "p16_5";
        public const string P17_1 = "p17_1";
        public const string P17_2 = "p17_2";
        public const string P17_3 = "p17_3";
        public const string P17_4 = "p17_4";
        public const string P17_5 = "p17_5";
        public const string P18_1 = "p18_1";
        public const string P18_2 = "p18_2";
        public const string P18_3 = "p18_3";
        public const string P18_4 = "p18_4";
        /// <summary>
        /// P19 is one of four P groups with three entries, together with P3, P8 and P9.
        /// </summary>
        public const string P19_1 = "p19_1";
        public const string P19_2 = "p19_2";
        public const string P19_3 = "p19_3";
        public const string P20_1 = "p20_1";
        public const string P20_2 = "p20_2";
        public const string P20_3 = "p20_3";
        public const string P20_4 = "p20_4";
        public const string P21_1 = "p21_1";
        public const string P21_2 = "p21_2";
        public const string P21_3 = "p21_3";
        public const string P21_4 = "p21_4";
        public const string P22_1 = "p22_1";
        public const string P22_2 = "p22_2";
        public const string P22_3 = "p22_3";
        public const string P22_4 = "p22_4";
        public const string P22_5 = "p22_5";
        public const string P23_1 = "p23_1";
        public const string P23_2 = "p23_2";
        public const string P23_3 = "p23_3";
        public const string P23_4 = "p23_4";
        public const string P24_1 = "p24_1";
        public const string P24_2 = "p24_2";
        public const string P24_3 = "p24_3";
        public const string P24_4 = "p24_4";
        public const string P25_1 = "p25_1";
        public const string P25_2 = "p25_2";
        public const string P25_3 = "p25_3";
        public const string P25_4 = "p25_4";
        /// <summary>
        /// P26 has six entries, more than any other P group except P14.
        /// </summary>
        public const string P26_1 = "p26_1";
        public const string P26_2 = "p26_2";
        public const string P26_3 = "p26_3";
        public const string P26_4 = "p26_4";
        public const string P26_5 = "p26_5";
        public const string P26_6 = "p26_6";
        public const string P27_1 = "p27_1";
        public const string P27_2 = "p27_2";
        public const string P27_3 = "p27_3";
        public const string P27_4 = "p27_4";
        public const string P28_1 = "p28_1";
        public const string P28_2 = "p28_2";
        public const string P28_3 = "p28_3";
        public const string P28_4 = "p28_4";
        /// <summary>
        /// P29 closes the class with four entries, ending at P29_4.
        /// </summary>
        public const string P29_1 = "p29_1";
        public const string P29_2 = "p29_2";
        public const string P29_3 = "p29_3";
        public const string P29_4 = "p29_4";
    }
}
