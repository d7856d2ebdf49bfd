/*
 * Turns one shared UTF-8 byte buffer into strings on demand, decoding each string the first time
 * it is asked for and keeping the result. Utf8Data holds the bytes of all 372 strings packed end
 * to end, and StringCache holds one slot per string, indexed 0 to 371. Each CachedStringN accessor
 * returns its slot if it is set, and otherwise calls DecodeAndCache with its index plus the byte
 * offset and length of its slice. DecodeAndCache decodes that slice, stores the string in the slot
 * and returns it. Both arrays must be assigned before any accessor runs, and the slices run
 * contiguously from byte 0 to byte 1171.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace App.Strings
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class StringTable
    {
        /// <summary>
        /// Packed bytes of every string in the table, read only through DecodeAndCache. The
        /// accessors address it by absolute offset, so inserting or removing a byte anywhere shifts
        /// the slice of every later entry. The highest slice, used by CachedString371, starts at
        /// 1167 and spans 4 bytes, so the array needs at least 1171 bytes or that decode throws
        /// ArgumentOutOfRangeException. While the field is null, the first uncached accessor call
        /// throws ArgumentNullException from GetString.
        /// </summary>
        internal static byte[] Utf8Data;
        /// <summary>
        /// One slot per accessor, where null means not yet decoded. The highest index written is
        /// 371, so the array needs at least 372 elements. If the field itself is null, every
        /// accessor throws NullReferenceException on its first read, before any decoding happens. A
        /// non-null slot is returned as is, even if Utf8Data has since been replaced, so new bytes
        /// take effect only for slots that are null. Assigning a fresh array clears all cached
        /// strings at once.
        /// </summary>
        internal static string[] StringCache;

        /// <summary>
        /// Slow path for all 372 accessors. It decodes length bytes starting at offset, stores the
        /// string in StringCache[index] and returns that same instance, so the first result and
        /// later cached results are the same object. Nothing here ties index to offset and length.
        /// Each accessor must pass the slot it reads from; otherwise its later calls would read a
        /// slot filled with a different string, or never find its own result and decode every time.
        /// </summary>
        private static string DecodeAndCache(int index, int offset, int length)
        {
            // Encoding.UTF8 replaces malformed byte sequences with U+FFFD rather than throwing. A
            // slice boundary that cuts through a multi-byte character therefore still yields a
            // string, just not the intended one. The resulting string length can be smaller than
            // length: a 3-byte slice may decode to one character or up to three.
            string value = Encoding.UTF8.GetString(Utf8Data, offset, length);
            // The write is not synchronized. If two threads miss the cache for the same slot at
            // once, both decode and both store; the later store wins. The two strings are equal as
            // long as Utf8Data did not change in between. The store happens only after GetString
            // succeeds, so a failed decode leaves the slot null and the next call tries again.
            StringCache[index] = value;
            // Returns the local rather than reading the slot again, so the caller gets the string
            // it just decoded even if another thread stores into the same slot in between.
            return value;
        }

        /// <summary>
        /// Entry 0 is the first slice: one byte at offset 0. Traced: on the first call
        /// StringCache[0] is null, so DecodeAndCache(0, 0, 1) decodes byte 0, stores the result in
        /// slot 0 and returns it. On the second call the slot is non-null and is returned without
        /// touching Utf8Data.
        /// </summary>
        public static string CachedString0()
        {
            // The ?? operator evaluates its right side only when the slot is null, so a cached
            // call does no decoding and allocates nothing.
            return StringCache[0] ?? DecodeAndCache(0, 0, 1);
        }

        /// <summary>
        /// Offsets follow from the lengths before them. Entry 0 covers byte 0 alone, so entry 1
        /// starts at 0 + 1 = 1, and its 3 bytes are indices 1, 2 and 3. Changing any length means
        /// moving the offset of every later entry by the same amount.
        /// </summary>
        public static string CachedString1()
        {
            return StringCache[1] ?? DecodeAndCache(1, 1, 3);
        }

        public static string CachedString2()
        {
            return StringCache[2] ?? DecodeAndCache(2, 4, 1);
        }

        /// <summary>
        /// Entries 2 to 10 are short slices of mixed length. Entry 2 at 4 takes 1 byte, so entry 3
        /// starts at 5. Entry 3 takes 3 bytes, so entry 4 starts at 8. The chain continues to entry
        /// 10, a single byte at 19 that ends at 20.
        /// </summary>
        public static string CachedString3()
        {
            return StringCache[3] ?? DecodeAndCache(3, 5, 3);
        }

        public static string CachedString4()
        {
            return StringCache[4] ?? DecodeAndCache(4, 8, 1);
        }

        public static string CachedString5()
        {
            return StringCache[5] ?? DecodeAndCache(5, 9, 1);
        }

        public static string CachedString6()
        {
            return StringCache[6] ?? DecodeAndCache(6, 10, 3);
        }

        public static string CachedString7()
        {
            return StringCache[7] ?? DecodeAndCache(7, 13, 2);
        }

        public static string CachedString8()
        {
            return StringCache[8] ?? DecodeAndCache(8, 15, 3);
        }

        public static string CachedString9()
        {
            return StringCache[9] ?? DecodeAndCache(9, 18, 1);
        }

        public static string CachedString10()
        {
            return StringCache[10] ?? DecodeAndCache(10, 19, 1);
        }

        /// <summary>
        /// Three 5-byte slices start here, at offsets 20, 25 and 30. The third ends at 35, where
        /// entry 14 begins the long run of 3-byte slices.
        /// </summary>
        public static string CachedString11()
        {
            return StringCache[11] ?? DecodeAndCache(11, 20, 5);
        }

        public static string CachedString12()
        {
            return StringCache[12] ?? DecodeAndCache(12, 25, 5);
        }

        public static string CachedString13()
        {
            return StringCache[13] ?? DecodeAndCache(13, 30, 5);
        }

        /// <summary>
        /// From entry 14 to entry 111 every slice is 3 bytes, so within this run the offset is 35 +
        /// 3 × (index − 14). For example, entry 50 gives 35 + 3 × 36 = 143, and entry 111 gives 35
        /// + 291 = 326.
        /// </summary>
        public static string CachedString14()
        {
            return StringCache[14] ?? DecodeAndCache(14, 35, 3);
        }

        public static string CachedString15()
        {
            return StringCache[15] ?? DecodeAndCache(15, 38, 3);
        }

        public static string CachedString16()
        {
            return StringCache[16] ?? DecodeAndCache(16, 41, 3);
        }

        public static string CachedString17()
        {
            return StringCache[17] ?? DecodeAndCache(17, 44, 3);
        }

        public static string CachedString18()
        {
            return StringCache[18] ?? DecodeAndCache(18, 47, 3);
        }

        public static string CachedString19()
        {
            return StringCache[19] ?? DecodeAndCache(19, 50, 3);
        }

        public static string CachedString20()
        {
            return StringCache[20] ?? DecodeAndCache(20, 53, 3);
        }

        public static string CachedString21()
        {
            return StringCache[21] ?? DecodeAndCache(21, 56, 3);
        }

        public static string CachedString22()
        {
            return StringCache[22] ?? DecodeAndCache(22, 59, 3);
        }

        public static string CachedString23()
        {
            return StringCache[23] ?? DecodeAndCache(23, 62, 3);
        }

        /// <summary>
        /// Formula check inside the run: entry 24 gives 35 + 3 × 10 = 65, which matches the offset
        /// passed below.
        /// </summary>
        public static string CachedString24()
        {
            return StringCache[24] ?? DecodeAndCache(24, 65, 3);
        }

        public static string CachedString25()
        {
            return StringCache[25] ?? DecodeAndCache(25, 68, 3);
        }

        public static string CachedString26()
        {
            return StringCache[26] ?? DecodeAndCache(26, 71, 3);
        }

        public static string CachedString27()
        {
            return StringCache[27] ?? DecodeAndCache(27, 74, 3);
        }

        public static string CachedString28()
        {
            return StringCache[28] ?? DecodeAndCache(28, 77, 3);
        }

        public static string CachedString29()
        {
            return StringCache[29] ?? DecodeAndCache(29, 80, 3);
        }

        public static string CachedString30()
        {
            return StringCache[30] ?? DecodeAndCache(30, 83, 3);
        }

        public static string CachedString31()
        {
            return StringCache[31] ?? DecodeAndCache(31, 86, 3);
        }

        public static string CachedString32()
        {
            return StringCache[32] ?? DecodeAndCache(32, 89, 3);
        }

        public static string CachedString33()
        {
            return StringCache[33] ?? DecodeAndCache(33, 92, 3);
        }

        public static string CachedString34()
        {
            return StringCache[34] ?? DecodeAndCache(34, 95, 3);
        }

        public static string CachedString35()
        {
            return StringCache[35] ?? DecodeAndCache(35, 98, 3);
        }

        public static string CachedString36()
        {
            return StringCache[36] ?? DecodeAndCache(36, 101, 3);
        }

        public static string CachedString37()
        {
            return StringCache[37] ?? DecodeAndCache(37, 104, 3);
        }

        public static string CachedString38()
        {
            return StringCache[38] ?? DecodeAndCache(38, 107, 3);
        }

        public static string CachedString39()
        {
            return StringCache[39] ?? DecodeAndCache(39, 110, 3);
        }

        public static string CachedString40()
        {
            return StringCache[40] ?? DecodeAndCache(40, 113, 3);
        }

        public static string CachedString41()
        {
            return StringCache[41] ?? DecodeAndCache(41, 116, 3);
        }

        public static string CachedString42()
        {
            return StringCache[42] ?? DecodeAndCache(42, 119, 3);
        }

        public static string CachedString43()
        {
            return StringCache[43] ?? DecodeAndCache(43, 122, 3);
        }

        public static string CachedString44()
        {
            return StringCache[44] ?? DecodeAndCache(44, 125, 3);
        }

        public static string CachedString45()
        {
            return StringCache[45] ?? DecodeAndCache(45, 128, 3);
        }

        public static string CachedString46()
        {
            return StringCache[46] ?? DecodeAndCache(46, 131, 3);
        }

        public static string CachedString47()
        {
            return StringCache[47] ?? DecodeAndCache(47, 134, 3);
        }

        public static string CachedString48()
        {
            return StringCache[48] ?? DecodeAndCache(48, 137, 3);
        }

        public static string CachedString49()
        {
            return StringCache[49] ?? DecodeAndCache(49, 140, 3);
        }

        /// <summary>
        /// Entry 50 sits at 143 and covers bytes 143, 144 and 145. Its neighbours touch it on both
        /// sides: entry 49 ends at 143 and entry 51 starts at 146. No byte is shared by two slices
        /// and none is skipped.
        /// </summary>
        public static string CachedString50()
        {
            return StringCache[50] ?? DecodeAndCache(50, 143, 3);
        }

        public static string CachedString51()
        {
            return StringCache[51] ?? DecodeAndCache(51, 146, 3);
        }

        public static string CachedString52()
        {
            return StringCache[52] ?? DecodeAndCache(52, 149, 3);
        }

        public static string CachedString53()
        {
            return StringCache[53] ?? DecodeAndCache(53, 152, 3);
        }

        public static string CachedString54()
        {
            return StringCache[54] ?? DecodeAndCache(54, 155, 3);
        }

        public static string CachedString55()
        {
            return StringCache[55] ?? DecodeAndCache(55, 158, 3);
        }

        public static string CachedString56()
        {
            return StringCache[56] ?? DecodeAndCache(56, 161, 3);
        }

        public static string CachedString57()
        {
            return StringCache[57] ?? DecodeAndCache(57, 164, 3);
        }

        public static string CachedString58()
        {
            return StringCache[58] ?? DecodeAndCache(58, 167, 3);
        }

        public static string CachedString59()
        {
            return StringCache[59] ?? DecodeAndCache(59, 170, 3);
        }

        public static string CachedString60()
        {
            return StringCache[60] ?? DecodeAndCache(60, 173, 3);
        }

        public static string CachedString61()
        {
            return StringCache[61] ?? DecodeAndCache(61, 176, 3);
        }

        public static string CachedString62()
        {
            return StringCache[62] ?? DecodeAndCache(62, 179, 3);
        }

        public static string CachedString63()
        {
            return StringCache[63] ?? DecodeAndCache(63, 182, 3);
        }

        public static string CachedString64()
        {
            return StringCache[64] ?? DecodeAndCache(64, 185, 3);
        }

        public static string CachedString65()
        {
            return StringCache[65] ?? DecodeAndCache(65, 188, 3);
        }

        public static string CachedString66()
        {
            return StringCache[66] ?? DecodeAndCache(66, 191, 3);
        }

        public static string CachedString67()
        {
            return StringCache[67] ?? DecodeAndCache(67, 194, 3);
        }

        public static string CachedString68()
        {
            return StringCache[68] ?? DecodeAndCache(68, 197, 3);
        }

        public static string CachedString69()
        {
            return StringCache[69] ?? DecodeAndCache(69, 200, 3);
        }

        public static string CachedString70()
        {
            return StringCache[70] ?? DecodeAndCache(70, 203, 3);
        }

        public static string CachedString71()
        {
            return StringCache[71] ?? DecodeAndCache(71, 206, 3);
        }

        public static string CachedString72()
        {
            return StringCache[72] ?? DecodeAndCache(72, 209, 3);
        }

        public static string CachedString73()
        {
            return StringCache[73] ?? DecodeAndCache(73, 212, 3);
        }

        public static string CachedString74()
        {
            return StringCache[74] ?? DecodeAndCache(74, 215, 3);
        }

        public static string CachedString75()
        {
            return StringCache[75] ?? DecodeAndCache(75, 218, 3);
        }

        public static string CachedString76()
        {
            return StringCache[76] ?? DecodeAndCache(76, 221, 3);
        }

        public static string CachedString77()
        {
            return StringCache[77] ?? DecodeAndCache(77, 224, 3);
        }

        public static string CachedString78()
        {
            return StringCache[78] ?? DecodeAndCache(78, 227, 3);
        }

        public static string CachedString79()
        {
            return StringCache[79] ?? DecodeAndCache(79, 230, 3);
        }

        /// <summary>
        /// Entry 80 gives 35 + 3 × 66 = 233. Slots are independent, so calling this accessor before
        /// any other decodes only bytes 233 to 235 and leaves every other slot null.
        /// </summary>
        public static string CachedString80()
        {
            return StringCache[80] ?? DecodeAndCache(80, 233, 3);
        }

        public static string CachedString81()
        {
            return StringCache[81] ?? DecodeAndCache(81, 236, 3);
        }

        public static string CachedString82()
        {
            return StringCache[82] ?? DecodeAndCache(82, 239, 3);
        }

        public static string CachedString83()
        {
            return StringCache[83] ?? DecodeAndCache(83, 242, 3);
        }

        public static string CachedString84()
        {
            return StringCache[84] ?? DecodeAndCache(84, 245, 3);
        }

        public static string CachedString85()
        {
            return StringCache[85] ?? DecodeAndCache(85, 248, 3);
        }

        public static string CachedString86()
        {
            return StringCache[86] ?? DecodeAndCache(86, 251, 3);
        }

        public static string CachedString87()
        {
            return StringCache[87] ?? DecodeAndCache(87, 254, 3);
        }

        public static string CachedString88()
        {
            return StringCache[88] ?? DecodeAndCache(88, 257, 3);
        }

        public static string CachedString89()
        {
            return StringCache[89] ?? DecodeAndCache(89, 260, 3);
        }

        public static string CachedString90()
        {
            return StringCache[90] ?? DecodeAndCache(90, 263, 3);
        }

        public static string CachedString91()
        {
            return StringCache[91] ?? DecodeAndCache(91, 266, 3);
        }

        public static string CachedString92()
        {
            return StringCache[92] ?? DecodeAndCache(92, 269, 3);
        }

        public static string CachedString93()
        {
            return StringCache[93] ?? DecodeAndCache(93, 272, 3);
        }

        public static string CachedString94()
        {
            return StringCache[94] ?? DecodeAndCache(94, 275, 3);
        }

        public static string CachedString95()
        {
            return StringCache[95] ?? DecodeAndCache(95, 278, 3);
        }

        public static string CachedString96()
        {
            return StringCache[96] ?? DecodeAndCache(96, 281, 3);
        }

        public static string CachedString97()
        {
            return StringCache[97] ?? DecodeAndCache(97, 284, 3);
        }

        public static string CachedString98()
        {
            return StringCache[98] ?? DecodeAndCache(98, 287, 3);
        }

        public static string CachedString99()
        {
            return StringCache[99] ?? DecodeAndCache(99, 290, 3);
        }

        public static string CachedString100()
        {
            return StringCache[100] ?? DecodeAndCache(100, 293, 3);
        }

        public static string CachedString101()
        {
            return StringCache[101] ?? DecodeAndCache(101, 296, 3);
        }

        public static string CachedString102()
        {
            return StringCache[102] ?? DecodeAndCache(102, 299, 3);
        }

        public static string CachedString103()
        {
            return StringCache[103] ?? DecodeAndCache(103, 302, 3);
        }

        public static string CachedString104()
        {
            return StringCache[104] ?? DecodeAndCache(104, 305, 3);
        }

        public static string CachedString105()
        {
            return StringCache[105] ?? DecodeAndCache(105, 308, 3);
        }

        public static string CachedString106()
        {
            return StringCache[106] ?? DecodeAndCache(106, 311, 3);
        }

        public static string CachedString107()
        {
            return StringCache[107] ?? DecodeAndCache(107, 314, 3);
        }

        public static string CachedString108()
        {
            return StringCache[108] ?? DecodeAndCache(108, 317, 3);
        }

        public static string CachedString109()
        {
            return StringCache[109] ?? DecodeAndCache(109, 320, 3);
        }

        public static string CachedString110()
        {
            return StringCache[110] ?? DecodeAndCache(110, 323, 3);
        }

        public static string CachedString111()
        {
            return StringCache[111] ?? DecodeAndCache(111, 326, 3);
        }

        /// <summary>
        /// The first 3-byte run ends with entry 111, which ends at 326 + 3 = 329. Entries 112 and
        /// 113 are 2 bytes each, at 329 and 331. The 3-byte slices resume at 333 with entry 114.
        /// </summary>
        public static string CachedString112()
        {
            return StringCache[112] ?? DecodeAndCache(112, 329, 2);
        }

        public static string CachedString113()
        {
            return StringCache[113] ?? DecodeAndCache(113, 331, 2);
        }

        /// <summary>
        /// Second 3-byte run, entries 114 to 179, where the offset is 333 + 3 × (index − 114).
        /// Entry 179 gives 333 + 195 = 528, and its slice ends at 531.
        /// </summary>
        public static string CachedString114()
        {
            return StringCache[114] ?? DecodeAndCache(114, 333, 3);
        }

        public static string CachedString115()
        {
            return StringCache[115] ?? DecodeAndCache(115, 336, 3);
        }

        public static string CachedString116()
        {
            return StringCache[116] ?? DecodeAndCache(116, 339, 3);
        }

        public static string CachedString117()
        {
            return StringCache[117] ?? DecodeAndCache(117, 342, 3);
        }

        public static string CachedString118()
        {
            return StringCache[118] ?? DecodeAndCache(118, 345, 3);
        }

        public static string CachedString119()
        {
            return StringCache[119] ?? DecodeAndCache(119, 348, 3);
        }

        public static string CachedString120()
        {
            return StringCache[120] ?? DecodeAndCache(120, 351, 3);
        }

        public static string CachedString121()
        {
            return StringCache[121] ?? DecodeAndCache(121, 354, 3);
        }

        public static string CachedString122()
        {
            return StringCache[122] ?? DecodeAndCache(122, 357, 3);
        }

        public static string CachedString123()
        {
            return StringCache[123] ?? DecodeAndCache(123, 360, 3);
        }

        public static string CachedString124()
        {
            return StringCache[124] ?? DecodeAndCache(124, 363, 3);
        }

        public static string CachedString125()
        {
            return StringCache[125] ?? DecodeAndCache(125, 366, 3);
        }

        public static string CachedString126()
        {
            return StringCache[126] ?? DecodeAndCache(126, 369, 3);
        }

        public static string CachedString127()
        {
            return StringCache[127] ?? DecodeAndCache(127, 372, 3);
        }

        public static string CachedString128()
        {
            return StringCache[128] ?? DecodeAndCache(128, 375, 3);
        }

        public static string CachedString129()
        {
            return StringCache[129] ?? DecodeAndCache(129, 378, 3);
        }

        public static string CachedString130()
        {
            return StringCache[130] ?? DecodeAndCache(130, 381, 3);
        }

        public static string CachedString131()
        {
            return StringCache[131] ?? DecodeAndCache(131, 384, 3);
        }

        public static string CachedString132()
        {
            return StringCache[132] ?? DecodeAndCache(132, 387, 3);
        }

        public static string CachedString133()
        {
            return StringCache[133] ?? DecodeAndCache(133, 390, 3);
        }

        public static string CachedString134()
        {
            return StringCache[134] ?? DecodeAndCache(134, 393, 3);
        }

        public static string CachedString135()
        {
            return StringCache[135] ?? DecodeAndCache(135, 396, 3);
        }

        public static string CachedString136()
        {
            return StringCache[136] ?? DecodeAndCache(136, 399, 3);
        }

        public static string CachedString137()
        {
            return StringCache[137] ?? DecodeAndCache(137, 402, 3);
        }

        public static string CachedString138()
        {
            return StringCache[138] ?? DecodeAndCache(138, 405, 3);
        }

        public static string CachedString139()
        {
            return StringCache[139] ?? DecodeAndCache(139, 408, 3);
        }

        public static string CachedString140()
        {
            return StringCache[140] ?? DecodeAndCache(140, 411, 3);
        }

        public static string CachedString141()
        {
            return StringCache[141] ?? DecodeAndCache(141, 414, 3);
        }

        public static string CachedString142()
        {
            return StringCache[142] ?? DecodeAndCache(142, 417, 3);
        }

        public static string CachedString143()
        {
            return StringCache[143] ?? DecodeAndCache(143, 420, 3);
        }

        public static string CachedString144()
        {
            return StringCache[144] ?? DecodeAndCache(144, 423, 3);
        }

        public static string CachedString145()
        {
            return StringCache[145] ?? DecodeAndCache(145, 426, 3);
        }

        /// <summary>
        /// Formula check: entry 146 gives 333 + 3 × 32 = 429, matching the call below.
        /// </summary>
        public static string CachedString146()
        {
            return StringCache[146] ?? DecodeAndCache(146, 429, 3);
        }

        public static string CachedString147()
        {
            return StringCache[147] ?? DecodeAndCache(147, 432, 3);
        }

        public static string CachedString148()
        {
            return StringCache[148] ?? DecodeAndCache(148, 435, 3);
        }

        public static string CachedString149()
        {
            return StringCache[149] ?? DecodeAndCache(149, 438, 3);
        }

        public static string CachedString150()
        {
            return StringCache[150] ?? DecodeAndCache(150, 441, 3);
        }

        public static string CachedString151()
        {
            return StringCache[151] ?? DecodeAndCache(151, 444, 3);
        }

        public static string CachedString152()
        {
            return StringCache[152] ?? DecodeAndCache(152, 447, 3);
        }

        public static string CachedString153()
        {
            return StringCache[153] ?? DecodeAndCache(153, 450, 3);
        }

        public static string CachedString154()
        {
            return StringCache[154] ?? DecodeAndCache(154, 453, 3);
        }

        public static string CachedString155()
        {
            return StringCache[155] ?? DecodeAndCache(155, 456, 3);
        }

        public static string CachedString156()
        {
            return StringCache[156] ?? DecodeAndCache(156, 459, 3);
        }

        public static string CachedString157()
        {
            return StringCache[157] ?? DecodeAndCache(157, 462, 3);
        }

        public static string CachedString158()
        {
            return StringCache[158] ?? DecodeAndCache(158, 465, 3);
        }

        public static string CachedString159()
        {
            return StringCache[159] ?? DecodeAndCache(159, 468, 3);
        }

        public static string CachedString160()
        {
            return StringCache[160] ?? DecodeAndCache(160, 471, 3);
        }

        public static string CachedString161()
        {
            return StringCache[161] ?? DecodeAndCache(161, 474, 3);
        }

        public static string CachedString162()
        {
            return StringCache[162] ?? DecodeAndCache(162, 477, 3);
        }

        public static string CachedString163()
        {
            return StringCache[163] ?? DecodeAndCache(163, 480, 3);
        }

        public static string CachedString164()
        {
            return StringCache[164] ?? DecodeAndCache(164, 483, 3);
        }

        public static string CachedString165()
        {
            return StringCache[165] ?? DecodeAndCache(165, 486, 3);
        }

        public static string CachedString166()
        {
            return StringCache[166] ?? DecodeAndCache(166, 489, 3);
        }

        public static string CachedString167()
        {
            return StringCache[167] ?? DecodeAndCache(167, 492, 3);
        }

        public static string CachedString168()
        {
            return StringCache[168] ?? DecodeAndCache(168, 495, 3);
        }

        public static string CachedString169()
        {
            return StringCache[169] ?? DecodeAndCache(169, 498, 3);
        }

        public static string CachedString170()
        {
            return StringCache[170] ?? DecodeAndCache(170, 501, 3);
        }

        public static string CachedString171()
        {
            return StringCache[171] ?? DecodeAndCache(171, 504, 3);
        }

        public static string CachedString172()
        {
            return StringCache[172] ?? DecodeAndCache(172, 507, 3);
        }

        public static string CachedString173()
        {
            return StringCache[173] ?? DecodeAndCache(173, 510, 3);
        }

        public static string CachedString174()
        {
            return StringCache[174] ?? DecodeAndCache(174, 513, 3);
        }

        public static string CachedString175()
        {
            return StringCache[175] ?? DecodeAndCache(175, 516, 3);
        }

        public static string CachedString176()
        {
            return StringCache[176] ?? DecodeAndCache(176, 519, 3);
        }

        public static string CachedString177()
        {
            return StringCache[177] ?? DecodeAndCache(177, 522, 3);
        }

        public static string CachedString178()
        {
            return StringCache[178] ?? DecodeAndCache(178, 525, 3);
        }

        public static string CachedString179()
        {
            return StringCache[179] ?? DecodeAndCache(179, 528, 3);
        }

        /// <summary>
        /// A single 1-byte slice at 531 sits between two 3-byte runs. A valid 1-byte UTF-8 slice
        /// can only decode to one character below U+0080. A longer value for this entry needs a
        /// larger length, and with it a shift of every later offset.
        /// </summary>
        public static string CachedString180()
        {
            return StringCache[180] ?? DecodeAndCache(180, 531, 1);
        }

        /// <summary>
        /// Entries 181 to 184 are 3 bytes each from 532, so entry 184 starts at 532 + 9 = 541 and
        /// ends at 544.
        /// </summary>
        public static string CachedString181()
        {
            return StringCache[181] ?? DecodeAndCache(181, 532, 3);
        }

        public static string CachedString182()
        {
            return StringCache[182] ?? DecodeAndCache(182, 535, 3);
        }

        public static string CachedString183()
        {
            return StringCache[183] ?? DecodeAndCache(183, 538, 3);
        }

        public static string CachedString184()
        {
            return StringCache[184] ?? DecodeAndCache(184, 541, 3);
        }

        /// <summary>
        /// Three 4-byte slices follow at 544, 548 and 552. The step between offsets equals the
        /// length, so this run ends at 556.
        /// </summary>
        public static string CachedString185()
        {
            return StringCache[185] ?? DecodeAndCache(185, 544, 4);
        }

        public static string CachedString186()
        {
            return StringCache[186] ?? DecodeAndCache(186, 548, 4);
        }

        public static string CachedString187()
        {
            return StringCache[187] ?? DecodeAndCache(187, 552, 4);
        }

        /// <summary>
        /// Six 2-byte slices, entries 188 to 193, cover bytes 556 to 567. Entry 193 at 566 ends at
        /// 568, where entry 194 begins.
        /// </summary>
        public static string CachedString188()
        {
            return StringCache[188] ?? DecodeAndCache(188, 556, 2);
        }

        public static string CachedString189()
        {
            return StringCache[189] ?? DecodeAndCache(189, 558, 2);
        }

        public static string CachedString190()
        {
            return StringCache[190] ?? DecodeAndCache(190, 560, 2);
        }

        public static string CachedString191()
        {
            return StringCache[191] ?? DecodeAndCache(191, 562, 2);
        }

        public static string CachedString192()
        {
            return StringCache[192] ?? DecodeAndCache(192, 564, 2);
        }

        public static string CachedString193()
        {
            return StringCache[193] ?? DecodeAndCache(193, 566, 2);
        }

        /// <summary>
        /// Eight 3-byte slices, entries 194 to 201, cover bytes 568 up to 592.
        /// </summary>
        public static string CachedString194()
        {
            return StringCache[194] ?? DecodeAndCache(194, 568, 3);
        }

        public static string CachedString195()
        {
            return StringCache[195] ?? DecodeAndCache(195, 571, 3);
        }

        /// <summary>
        /// Entry 196 gives 568 + 3 × 2 = 574. If Utf8Data were shorter than 577 bytes, this call
        /// would throw while entries ending at or before the array end still decode. A short buffer
        /// therefore fails only the accessors whose slice runs past it, and only when they are
        /// first called.
        /// </summary>
        public static string CachedString196()
        {
            return StringCache[196] ?? DecodeAndCache(196, 574, 3);
        }

        public static string CachedString197()
        {
            return StringCache[197] ?? DecodeAndCache(197, 577, 3);
        }

        public static string CachedString198()
        {
            return StringCache[198] ?? DecodeAndCache(198, 580, 3);
        }

        public static string CachedString199()
        {
            return StringCache[199] ?? DecodeAndCache(199, 583, 3);
        }

        public static string CachedString200()
        {
            return StringCache[200] ?? DecodeAndCache(200, 586, 3);
        }

        public static string CachedString201()
        {
            return StringCache[201] ?? DecodeAndCache(201, 589, 3);
        }

        /// <summary>
        /// Twelve 5-byte slices, entries 202 to 213, where the offset is 592 + 5 × (index − 202).
        /// Entry 213 starts at 592 + 55 = 647 and ends at 652.
        /// </summary>
        public static string CachedString202()
        {
            return StringCache[202] ?? DecodeAndCache(202, 592, 5);
        }

        public static string CachedString203()
        {
            return StringCache[203] ?? DecodeAndCache(203, 597, 5);
        }

        public static string CachedString204()
        {
            return StringCache[204] ?? DecodeAndCache(204, 602, 5);
        }

        public static string CachedString205()
        {
            return StringCache[205] ?? DecodeAndCache(205, 607, 5);
        }

        public static string CachedString206()
        {
            return StringCache[206] ?? DecodeAndCache(206, 612, 5);
        }

        public static string CachedString207()
        {
            return StringCache[207] ?? DecodeAndCache(207, 617, 5);
        }

        public static string CachedString208()
        {
            return StringCache[208] ?? DecodeAndCache(208, 622, 5);
        }

        public static string CachedString209()
        {
            return StringCache[209] ?? DecodeAndCache(209, 627, 5);
        }

        public static string CachedString210()
        {
            return StringCache[210] ?? DecodeAndCache(210, 632, 5);
        }

        public static string CachedString211()
        {
            return StringCache[211] ?? DecodeAndCache(211, 637, 5);
        }

        public static string CachedString212()
        {
            return StringCache[212] ?? DecodeAndCache(212, 642, 5);
        }

        public static string CachedString213()
        {
            return StringCache[213] ?? DecodeAndCache(213, 647, 5);
        }

        /// <summary>
        /// Two 4-byte slices sit at 652 and 656. Then entries 216 to 221 take 3 bytes each from 660
        /// and end at 678.
        /// </summary>
        public static string CachedString214()
        {
            return StringCache[214] ?? DecodeAndCache(214, 652, 4);
        }

        public static string CachedString215()
        {
            return StringCache[215] ?? DecodeAndCache(215, 656, 4);
        }

        public static string CachedString216()
        {
            return StringCache[216] ?? DecodeAndCache(216, 660, 3);
        }

        public static string CachedString217()
        {
            return StringCache[217] ?? DecodeAndCache(217, 663, 3);
        }

        public static string CachedString218()
        {
            return StringCache[218] ?? DecodeAndCache(218, 666, 3);
        }

        public static string CachedString219()
        {
            return StringCache[219] ?? DecodeAndCache(219, 669, 3);
        }

        public static string CachedString220()
        {
            return StringCache[220] ?? DecodeAndCache(220, 672, 3);
        }

        public static string CachedString221()
        {
            return StringCache[221] ?? DecodeAndCache(221, 675, 3);
        }

        /// <summary>
        /// Lengths change often in entries 222 to 239. There are two 5-byte slices from 678, two
        /// 4-byte from 688 and one 3-byte at 696. Then come three 2-byte from 699, four 3-byte from
        /// 705, two 5-byte from 717 and four 4-byte from 727, ending at 743.
        /// </summary>
        public static string CachedString222()
        {
            return StringCache[222] ?? DecodeAndCache(222, 678, 5);
        }

        public static string CachedString223()
        {
            return StringCache[223] ?? DecodeAndCache(223, 683, 5);
        }

        public static string CachedString224()
        {
            return StringCache[224] ?? DecodeAndCache(224, 688, 4);
        }

        public static string CachedString225()
        {
            return StringCache[225] ?? DecodeAndCache(225, 692, 4);
        }

        public static string CachedString226()
        {
            return StringCache[226] ?? DecodeAndCache(226, 696, 3);
        }

        public static string CachedString227()
        {
            return StringCache[227] ?? DecodeAndCache(227, 699, 2);
        }

        public static string CachedString228()
        {
            return StringCache[228] ?? DecodeAndCache(228, 701, 2);
        }

        public static string CachedString229()
        {
            return StringCache[229] ?? DecodeAndCache(229, 703, 2);
        }

        public static string CachedString230()
        {
            return StringCache[230] ?? DecodeAndCache(230, 705, 3);
        }

        public static string CachedString231()
        {
            return StringCache[231] ?? DecodeAndCache(231, 708, 3);
        }

        public static string CachedString232()
        {
            return StringCache[232] ?? DecodeAndCache(232, 711, 3);
        }

        public static string CachedString233()
        {
            return StringCache[233] ?? DecodeAndCache(233, 714, 3);
        }

        public static string CachedString234()
        {
            return StringCache[234] ?? DecodeAndCache(234, 717, 5);
        }

        public static string CachedString235()
        {
            return StringCache[235] ?? DecodeAndCache(235, 722, 5);
        }

        public static string CachedString236()
        {
            return StringCache[236] ?? DecodeAndCache(236, 727, 4);
        }

        public static string CachedString237()
        {
            return StringCache[237] ?? DecodeAndCache(237, 731, 4);
        }

        public static string CachedString238()
        {
            return StringCache[238] ?? DecodeAndCache(238, 735, 4);
        }

        public static string CachedString239()
        {
            return StringCache[239] ?? DecodeAndCache(239, 739, 4);
        }

        /// <summary>
        /// Entries 240 to 273 are 3-byte slices from 743, where the offset is 743 + 3 × (index −
        /// 240). Entry 273 starts at 743 + 99 = 842 and ends at 845.
        /// </summary>
        public static string CachedString240()
        {
            return StringCache[240] ?? DecodeAndCache(240, 743, 3);
        }

        public static string CachedString241()
        {
            return StringCache[241] ?? DecodeAndCache(241, 746, 3);
        }

        public static string CachedString242()
        {
            return StringCache[242] ?? DecodeAndCache(242, 749, 3);
        }

        public static string CachedString243()
        {
            return StringCache[243] ?? DecodeAndCache(243, 752, 3);
        }

        public static string CachedString244()
        {
            return StringCache[244] ?? DecodeAndCache(244, 755, 3);
        }

        public static string CachedString245()
        {
            return StringCache[245] ?? DecodeAndCache(245, 758, 3);
        }

        public static string CachedString246()
        {
            return StringCache[246] ?? DecodeAndCache(246, 761, 3);
        }

        public static string CachedString247()
        {
            return StringCache[247] ?? DecodeAndCache(247, 764, 3);
        }

        public static string CachedString248()
        {
            return StringCache[248] ?? DecodeAndCache(248, 767, 3);
        }

        public static string CachedString249()
        {
            return StringCache[249] ?? DecodeAndCache(249, 770, 3);
        }

        public static string CachedString250()
        {
            return StringCache[250] ?? DecodeAndCache(250, 773, 3);
        }

        public static string CachedString251()
        {
            return StringCache[251] ?? DecodeAndCache(251, 776, 3);
        }

        public static string CachedString252()
        {
            return StringCache[252] ?? DecodeAndCache(252, 779, 3);
        }

        public static string CachedString253()
        {
            return StringCache[253] ?? DecodeAndCache(253, 782, 3);
        }

        public static string CachedString254()
        {
            return StringCache[254] ?? DecodeAndCache(254, 785, 3);
        }

        public static string CachedString255()
        {
            return StringCache[255] ?? DecodeAndCache(255, 788, 3);
        }

        /// <summary>
        /// Formula check: entry 256 gives 743 + 3 × 16 = 791.
        /// </summary>
        public static string CachedString256()
        {
            return StringCache[256] ?? DecodeAndCache(256, 791, 3);
        }

        public static string CachedString257()
        {
            return StringCache[257] ?? DecodeAndCache(257, 794, 3);
        }

        public static string CachedString258()
        {
            return StringCache[258] ?? DecodeAndCache(258, 797, 3);
        }

        public static string CachedString259()
        {
            return StringCache[259] ?? DecodeAndCache(259, 800, 3);
        }

        public static string CachedString260()
        {
            return StringCache[260] ?? DecodeAndCache(260, 803, 3);
        }

        public static string CachedString261()
        {
            return StringCache[261] ?? DecodeAndCache(261, 806, 3);
        }

        public static string CachedString262()
        {
            return StringCache[262] ?? DecodeAndCache(262, 809, 3);
        }

        public static string CachedString263()
        {
            return StringCache[263] ?? DecodeAndCache(263, 812, 3);
        }

        public static string CachedString264()
        {
            return StringCache[264] ?? DecodeAndCache(264, 815, 3);
        }

        public static string CachedString265()
        {
            return StringCache[265] ?? DecodeAndCache(265, 818, 3);
        }

        public static string CachedString266()
        {
            return StringCache[266] ?? DecodeAndCache(266, 821, 3);
        }

        public static string CachedString267()
        {
            return StringCache[267] ?? DecodeAndCache(267, 824, 3);
        }

        public static string CachedString268()
        {
            return StringCache[268] ?? DecodeAndCache(268, 827, 3);
        }

        public static string CachedString269()
        {
            return StringCache[269] ?? DecodeAndCache(269, 830, 3);
        }

        public static string CachedString270()
        {
            return StringCache[270] ?? DecodeAndCache(270, 833, 3);
        }

        public static string CachedString271()
        {
            return StringCache[271] ?? DecodeAndCache(271, 836, 3);
        }

        public static string CachedString272()
        {
            return StringCache[272] ?? DecodeAndCache(272, 839, 3);
        }

        public static string CachedString273()
        {
            return StringCache[273] ?? DecodeAndCache(273, 842, 3);
        }

        /// <summary>
        /// Four 5-byte slices run from 845 to 865. They are followed by two 3-byte slices at 865
        /// and 868, two 5-byte slices at 871 and 876, and two 3-byte slices at 881 and 884.
        /// Together they bring the running offset to 887.
        /// </summary>
        public static string CachedString274()
        {
            return StringCache[274] ?? DecodeAndCache(274, 845, 5);
        }

        public static string CachedString275()
        {
            return StringCache[275] ?? DecodeAndCache(275, 850, 5);
        }

        public static string CachedString276()
        {
            return StringCache[276] ?? DecodeAndCache(276, 855, 5);
        }

        public static string CachedString277()
        {
            return StringCache[277] ?? DecodeAndCache(277, 860, 5);
        }

        public static string CachedString278()
        {
            return StringCache[278] ?? DecodeAndCache(278, 865, 3);
        }

        public static string CachedString279()
        {
            return StringCache[279] ?? DecodeAndCache(279, 868, 3);
        }

        public static string CachedString280()
        {
            return StringCache[280] ?? DecodeAndCache(280, 871, 5);
        }

        public static string CachedString281()
        {
            return StringCache[281] ?? DecodeAndCache(281, 876, 5);
        }

        public static string CachedString282()
        {
            return StringCache[282] ?? DecodeAndCache(282, 881, 3);
        }

        public static string CachedString283()
        {
            return StringCache[283] ?? DecodeAndCache(283, 884, 3);
        }

        /// <summary>
        /// Entries 284 to 292 mix 1- and 2-byte slices: 887 + 1 = 888, 888 + 2 = 890, 890 + 1 = 891
        /// and 891 + 1 = 892. Three 2-byte slices then reach 898, and two 1-byte slices reach 900.
        /// </summary>
        public static string CachedString284()
        {
            return StringCache[284] ?? DecodeAndCache(284, 887, 1);
        }

        public static string CachedString285()
        {
            return StringCache[285] ?? DecodeAndCache(285, 888, 2);
        }

        public static string CachedString286()
        {
            return StringCache[286] ?? DecodeAndCache(286, 890, 1);
        }

        public static string CachedString287()
        {
            return StringCache[287] ?? DecodeAndCache(287, 891, 1);
        }

        public static string CachedString288()
        {
            return StringCache[288] ?? DecodeAndCache(288, 892, 2);
        }

        public static string CachedString289()
        {
            return StringCache[289] ?? DecodeAndCache(289, 894, 2);
        }

        /// <summary>
        /// Entry 290 covers bytes 896 and 897. As valid UTF-8, two bytes decode either to one
        /// character from U+0080 to U+07FF or to two characters below U+0080.
        /// </summary>
        public static string CachedString290()
        {
            return StringCache[290] ?? DecodeAndCache(290, 896, 2);
        }

        public static string CachedString291()
        {
            return StringCache[291] ?? DecodeAndCache(291, 898, 1);
        }

        public static string CachedString292()
        {
            return StringCache[292] ?? DecodeAndCache(292, 899, 1);
        }

        /// <summary>
        /// Six 3-byte slices from 900 end at 918. Entry 299 is 2 bytes at 918, and entries 300 and
        /// 301 are 1 byte each at 920 and 921.
        /// </summary>
        public static string CachedString293()
        {
            return StringCache[293] ?? DecodeAndCache(293, 900, 3);
        }

        public static string CachedString294()
        {
            return StringCache[294] ?? DecodeAndCache(294, 903, 3);
        }

        public static string CachedString295()
        {
            return StringCache[295] ?? DecodeAndCache(295, 906, 3);
        }

        public static string CachedString296()
        {
            return StringCache[296] ?? DecodeAndCache(296, 909, 3);
        }

        public static string CachedString297()
        {
            return StringCache[297] ?? DecodeAndCache(297, 912, 3);
        }

        public static string CachedString298()
        {
            return StringCache[298] ?? DecodeAndCache(298, 915, 3);
        }

        public static string CachedString299()
        {
            return StringCache[299] ?? DecodeAndCache(299, 918, 2);
        }

        public static string CachedString300()
        {
            return StringCache[300] ?? DecodeAndCache(300, 920, 1);
        }

        public static string CachedString301()
        {
            return StringCache[301] ?? DecodeAndCache(301, 921, 1);
        }

        /// <summary>
        /// Four 2-byte slices from 922 end at 930, where entry 306 takes 4 bytes.
        /// </summary>
        public static string CachedString302()
        {
            return StringCache[302] ?? DecodeAndCache(302, 922, 2);
        }

        public static string CachedString303()
        {
            return StringCache[303] ?? DecodeAndCache(303, 924, 2);
        }

        public static string CachedString304()
        {
            return StringCache[304] ?? DecodeAndCache(304, 926, 2);
        }

        public static string CachedString305()
        {
            return StringCache[305] ?? DecodeAndCache(305, 928, 2);
        }

        public static string CachedString306()
        {
            return StringCache[306] ?? DecodeAndCache(306, 930, 4);
        }

        /// <summary>
        /// An irregular stretch: 2 bytes at 934, 3 at 936, 1 at 939, 5 at 940, 4 at 945 and 2 at
        /// 949. The last of these ends at 951.
        /// </summary>
        public static string CachedString307()
        {
            return StringCache[307] ?? DecodeAndCache(307, 934, 2);
        }

        public static string CachedString308()
        {
            return StringCache[308] ?? DecodeAndCache(308, 936, 3);
        }

        public static string CachedString309()
        {
            return StringCache[309] ?? DecodeAndCache(309, 939, 1);
        }

        public static string CachedString310()
        {
            return StringCache[310] ?? DecodeAndCache(310, 940, 5);
        }

        public static string CachedString311()
        {
            return StringCache[311] ?? DecodeAndCache(311, 945, 4);
        }

        public static string CachedString312()
        {
            return StringCache[312] ?? DecodeAndCache(312, 949, 2);
        }

        /// <summary>
        /// Six 4-byte slices, entries 313 to 318, run from 951 and end at 975.
        /// </summary>
        public static string CachedString313()
        {
            return StringCache[313] ?? DecodeAndCache(313, 951, 4);
        }

        public static string CachedString314()
        {
            return StringCache[314] ?? DecodeAndCache(314, 955, 4);
        }

        public static string CachedString315()
        {
            return StringCache[315] ?? DecodeAndCache(315, 959, 4);
        }

        public static string CachedString316()
        {
            return StringCache[316] ?? DecodeAndCache(316, 963, 4);
        }

        public static string CachedString317()
        {
            return StringCache[317] ?? DecodeAndCache(317, 967, 4);
        }

        public static string CachedString318()
        {
            return StringCache[318] ?? DecodeAndCache(318, 971, 4);
        }

        /// <summary>
        /// Entry 319 is 6 bytes, the longest slice length in the table, running from 975 to 980. As
        /// valid UTF-8 it decodes to between two and six UTF-16 characters. Entry 320 therefore
        /// starts at 981.
        /// </summary>
        public static string CachedString319()
        {
            return StringCache[319] ?? DecodeAndCache(319, 975, 6);
        }

        /// <summary>
        /// Entries 320 to 325 are 4 bytes each from 981 and end at 1005. Entry 326 is the second
        /// 6-byte slice, from 1005 to 1010.
        /// </summary>
        public static string CachedString320()
        {
            return StringCache[320] ?? DecodeAndCache(320, 981, 4);
        }

        public static string CachedString321()
        {
            return StringCache[321] ?? DecodeAndCache(321, 985, 4);
        }

        public static string CachedString322()
        {
            return StringCache[322] ?? DecodeAndCache(322, 989, 4);
        }

        public static string CachedString323()
        {
            return StringCache[323] ?? DecodeAndCache(323, 993, 4);
        }

        public static string CachedString324()
        {
            return StringCache[324] ?? DecodeAndCache(324, 997, 4);
        }

        public static string CachedString325()
        {
            return StringCache[325] ?? DecodeAndCache(325, 1001, 4);
        }

        public static string CachedString326()
        {
            return StringCache[326] ?? DecodeAndCache(326, 1005, 6);
        }

        /// <summary>
        /// Five 4-byte slices, entries 327 to 331, run from 1011 and end at 1031.
        /// </summary>
        public static string CachedString327()
        {
            return StringCache[327] ?? DecodeAndCache(327, 1011, 4);
        }

        public static string CachedString328()
        {
            return StringCache[328] ?? DecodeAndCache(328, 1015, 4);
        }

        public static string CachedString329()
        {
            return StringCache[329] ?? DecodeAndCache(329, 1019, 4);
        }

        public static string CachedString330()
        {
            return StringCache[330] ?? DecodeAndCache(330, 1023, 4);
        }

        public static string CachedString331()
        {
            return StringCache[331] ?? DecodeAndCache(331, 1027, 4);
        }

        /// <summary>
        /// Ten 2-byte slices, entries 332 to 341, span 1031 to 1050. Entry 341 at 1049 ends at
        /// 1051.
        /// </summary>
        public static string CachedString332()
        {
            return StringCache[332] ?? DecodeAndCache(332, 1031, 2);
        }

        public static string CachedString333()
        {
            return StringCache[333] ?? DecodeAndCache(333, 1033, 2);
        }

        public static string CachedString334()
        {
            return StringCache[334] ?? DecodeAndCache(334, 1035, 2);
        }

        public static string CachedString335()
        {
            return StringCache[335] ?? DecodeAndCache(335, 1037, 2);
        }

        public static string CachedString336()
        {
            return StringCache[336] ?? DecodeAndCache(336, 1039, 2);
        }

        public static string CachedString337()
        {
            return StringCache[337] ?? DecodeAndCache(337, 1041, 2);
        }

        public static string CachedString338()
        {
            return StringCache[338] ?? DecodeAndCache(338, 1043, 2);
        }

        public static string CachedString339()
        {
            return StringCache[339] ?? DecodeAndCache(339, 1045, 2);
        }

        public static string CachedString340()
        {
            return StringCache[340] ?? DecodeAndCache(340, 1047, 2);
        }

        public static string CachedString341()
        {
            return StringCache[341] ?? DecodeAndCache(341, 1049, 2);
        }

        /// <summary>
        /// The final run: entries 342 to 371 are 4 bytes each from 1051, so the offset is 1051 + 4
        /// × (index − 342).
        /// </summary>
        public static string CachedString342()
        {
            return StringCache[342] ?? DecodeAndCache(342, 1051, 4);
        }

        public static string CachedString343()
        {
            return StringCache[343] ?? DecodeAndCache(343, 1055, 4);
        }

        public static string CachedString344()
        {
            return StringCache[344] ?? DecodeAndCache(344, 1059, 4);
        }

        public static string CachedString345()
        {
            return StringCache[345] ?? DecodeAndCache(345, 1063, 4);
        }

        public static string CachedString346()
        {
            return StringCache[346] ?? DecodeAndCache(346, 1067, 4);
        }

        public static string CachedString347()
        {
            return StringCache[347] ?? DecodeAndCache(347, 1071, 4);
        }

        public static string CachedString348()
        {
            return StringCache[348] ?? DecodeAndCache(348, 1075, 4);
        }

        public static string CachedString349()
        {
            return StringCache[349] ?? DecodeAndCache(349, 1079, 4);
        }

        public static string CachedString350()
        {
            return StringCache[350] ?? DecodeAndCache(350, 1083, 4);
        }

        public static string CachedString351()
        {
            return StringCache[351] ?? DecodeAndCache(351, 1087, 4);
        }

        public static string CachedString352()
        {
            return StringCache[352] ?? DecodeAndCache(352, 1091, 4);
        }

        public static string CachedString353()
        {
            return StringCache[353] ?? DecodeAndCache(353, 1095, 4);
        }

        public static string CachedString354()
        {
            return StringCache[354] ?? DecodeAndCache(354, 1099, 4);
        }

        public static string CachedString355()
        {
            return StringCache[355] ?? DecodeAndCache(355, 1103, 4);
        }

        /// <summary>
        /// Formula check: entry 356 gives 1051 + 4 × 14 = 1107, matching the call below.
        /// </summary>
        public static string CachedString356()
        {
            return StringCache[356] ?? DecodeAndCache(356, 1107, 4);
        }

        public static string CachedString357()
        {
            return StringCache[357] ?? DecodeAndCache(357, 1111, 4);
        }

        public static string CachedString358()
        {
            return StringCache[358] ?? DecodeAndCache(358, 1115, 4);
        }

        public static string CachedString359()
        {
            return StringCache[359] ?? DecodeAndCache(359, 1119, 4);
        }

        public static string CachedString360()
        {
            return StringCache[360] ?? DecodeAndCache(360, 1123, 4);
        }

        public static string CachedString361()
        {
            return StringCache[361] ?? DecodeAndCache(361, 1127, 4);
        }

        public static string CachedString362()
        {
            return StringCache[362] ?? DecodeAndCache(362, 1131, 4);
        }

        public static string CachedString363()
        {
            return StringCache[363] ?? DecodeAndCache(363, 1135, 4);
        }

        public static string CachedString364()
        {
            return StringCache[364] ?? DecodeAndCache(364, 1139, 4);
        }

        public static string CachedString365()
        {
            return StringCache[365] ?? DecodeAndCache(365, 1143, 4);
        }

        public static string CachedString366()
        {
            return StringCache[366] ?? DecodeAndCache(366, 1147, 4);
        }

        public static string CachedString367()
        {
            return StringCache[367] ?? DecodeAndCache(367, 1151, 4);
        }

        public static string CachedString368()
        {
            return StringCache[368] ?? DecodeAndCache(368, 1155, 4);
        }

        public static string CachedString369()
        {
            return StringCache[369] ?? DecodeAndCache(369, 1159, 4);
        }

        public static string CachedString370()
        {
            return StringCache[370] ?? DecodeAndCache(370, 1163, 4);
        }

        /// <summary>
        /// Last entry: 1051 + 4 × 29 = 1167, and its 4 bytes end at 1171, the smallest Utf8Data
        /// length that lets every accessor decode. An entry added after it would take index 372 and
        /// offset 1171. It would also need a StringCache of at least 373 slots.
        /// </summary>
        public static string CachedString371()
        {
            return StringCache[371] ?? DecodeAndCache(371, 1167, 4);
        }
    }
}
