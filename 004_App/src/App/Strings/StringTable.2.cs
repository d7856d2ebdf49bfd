/*
 * Returns strings by number, each accessor reading its own slot of StringCache and calling
 * DecodeAndCache only when that slot is null. Each call passes three integers: the cache index,
 * which matches the number in the accessor's name, a start position and a count. Across the 341
 * accessors here the start positions form one unbroken run from 11964 up to 12986, because each
 * start equals the previous start plus the previous count. No accessor calls another, and
 * StringCache is the only state they share. Since the class is internal, these public static
 * accessors can be reached only from code in the same assembly.
 */
namespace App.Strings
{
    internal partial class StringTable
    {
        /// <summary>
        /// For index 3158 the call passes start 11964 and count 2, so its run is 11964 and 11965,
        /// and the next accessor starts at 11966. The null-coalescing operator evaluates
        /// DecodeAndCache only when StringCache[3158] is null. Once that slot holds a non-null
        /// string, every later call returns it directly, and the start and count are not used
        /// again. If DecodeAndCache itself returns null, that null is what the caller receives, and
        /// the next call will test the slot again.
        /// </summary>
        public static string GetString3158() { return StringCache[3158] ?? DecodeAndCache(3158, 11964, 2); }

        /// <summary>
        /// The indexer and the first argument must carry the same number, here 3159. If they
        /// differed, the null test would read one cache entry while DecodeAndCache was given
        /// another index, so the lookup and the fallback would refer to different entries. Keep the
        /// number in the method name equal to both, as every accessor shown does, so that callers
        /// can tell from the name which slot they read.
        /// </summary>
        public static string GetString3159() { return StringCache[3159] ?? DecodeAndCache(3159, 11966, 2); }

        /// <summary>
        /// The fast path costs one read of StringCache per call. DecodeAndCache is reached only on
        /// the null path, so callers that ask for 3160 many times pay for the fallback only while
        /// the slot stays null.
        /// </summary>
        public static string GetString3160() { return StringCache[3160] ?? DecodeAndCache(3160, 11968, 2); }

        public static string GetString3161() { return StringCache[3161] ?? DecodeAndCache(3161, 11970, 2); }

        public static string GetString3162() { return StringCache[3162] ?? DecodeAndCache(3162, 11972, 2); }

        public static string GetString3163() { return StringCache[3163] ?? DecodeAndCache(3163, 11974, 2); }

        public static string GetString3164() { return StringCache[3164] ?? DecodeAndCache(3164, 11976, 2); }

        public static string GetString3165() { return StringCache[3165] ?? DecodeAndCache(3165, 11978, 2); }

        public static string GetString3166() { return StringCache[3166] ?? DecodeAndCache(3166, 11980, 2); }

        public static string GetString3167() { return StringCache[3167] ?? DecodeAndCache(3167, 11982, 2); }

        public static string GetString3168() { return StringCache[3168] ?? DecodeAndCache(3168, 11984, 2); }

        public static string GetString3169() { return StringCache[3169] ?? DecodeAndCache(3169, 11986, 2); }

        public static string GetString3170() { return StringCache[3170] ?? DecodeAndCache(3170, 11988, 2); }

        public static string GetString3171() { return StringCache[3171] ?? DecodeAndCache(3171, 11990, 2); }

        public static string GetString3172() { return StringCache[3172] ?? DecodeAndCache(3172, 11992, 2); }

        public static string GetString3173() { return StringCache[3173] ?? DecodeAndCache(3173, 11994, 2); }

        public static string GetString3174() { return StringCache[3174] ?? DecodeAndCache(3174, 11996, 2); }

        /// <summary>
        /// In the opening group the start grows by 2 per accessor. 3175 is 17 places after 3158,
        /// and 11964 + 17 × 2 = 11998, which matches the argument here. The same formula gives the
        /// start for any accessor from 3158 through 3212, and only for those, because the count
        /// changes at 3213.
        /// </summary>
        public static string GetString3175() { return StringCache[3175] ?? DecodeAndCache(3175, 11998, 2); }

        public static string GetString3176() { return StringCache[3176] ?? DecodeAndCache(3176, 12000, 2); }

        public static string GetString3177() { return StringCache[3177] ?? DecodeAndCache(3177, 12002, 2); }

        public static string GetString3178() { return StringCache[3178] ?? DecodeAndCache(3178, 12004, 2); }

        public static string GetString3179() { return StringCache[3179] ?? DecodeAndCache(3179, 12006, 2); }

        public static string GetString3180() { return StringCache[3180] ?? DecodeAndCache(3180, 12008, 2); }

        public static string GetString3181() { return StringCache[3181] ?? DecodeAndCache(3181, 12010, 2); }

        public static string GetString3182() { return StringCache[3182] ?? DecodeAndCache(3182, 12012, 2); }

        public static string GetString3183() { return StringCache[3183] ?? DecodeAndCache(3183, 12014, 2); }

        public static string GetString3184() { return StringCache[3184] ?? DecodeAndCache(3184, 12016, 2); }

        public static string GetString3185() { return StringCache[3185] ?? DecodeAndCache(3185, 12018, 2); }

        public static string GetString3186() { return StringCache[3186] ?? DecodeAndCache(3186, 12020, 2); }

        public static string GetString3187() { return StringCache[3187] ?? DecodeAndCache(3187, 12022, 2); }

        public static string GetString3188() { return StringCache[3188] ?? DecodeAndCache(3188, 12024, 2); }

        public static string GetString3189() { return StringCache[3189] ?? DecodeAndCache(3189, 12026, 2); }

        public static string GetString3190() { return StringCache[3190] ?? DecodeAndCache(3190, 12028, 2); }

        public static string GetString3191() { return StringCache[3191] ?? DecodeAndCache(3191, 12030, 2); }

        public static string GetString3192() { return StringCache[3192] ?? DecodeAndCache(3192, 12032, 2); }

        public static string GetString3193() { return StringCache[3193] ?? DecodeAndCache(3193, 12034, 2); }

        public static string GetString3194() { return StringCache[3194] ?? DecodeAndCache(3194, 12036, 2); }

        /// <summary>
        /// A check with the opening-group formula: 3195 is 37 places after 3158, and 11964 + 37 × 2
        /// = 12038, the start passed here. Any edit that breaks this arithmetic inside the group
        /// leaves a gap or an overlap between neighbouring runs.
        /// </summary>
        public static string GetString3195() { return StringCache[3195] ?? DecodeAndCache(3195, 12038, 2); }

        public static string GetString3196() { return StringCache[3196] ?? DecodeAndCache(3196, 12040, 2); }

        public static string GetString3197() { return StringCache[3197] ?? DecodeAndCache(3197, 12042, 2); }

        public static string GetString3198() { return StringCache[3198] ?? DecodeAndCache(3198, 12044, 2); }

        public static string GetString3199() { return StringCache[3199] ?? DecodeAndCache(3199, 12046, 2); }

        public static string GetString3200() { return StringCache[3200] ?? DecodeAndCache(3200, 12048, 2); }

        public static string GetString3201() { return StringCache[3201] ?? DecodeAndCache(3201, 12050, 2); }

        public static string GetString3202() { return StringCache[3202] ?? DecodeAndCache(3202, 12052, 2); }

        public static string GetString3203() { return StringCache[3203] ?? DecodeAndCache(3203, 12054, 2); }

        public static string GetString3204() { return StringCache[3204] ?? DecodeAndCache(3204, 12056, 2); }

        public static string GetString3205() { return StringCache[3205] ?? DecodeAndCache(3205, 12058, 2); }

        public static string GetString3206() { return StringCache[3206] ?? DecodeAndCache(3206, 12060, 2); }

        public static string GetString3207() { return StringCache[3207] ?? DecodeAndCache(3207, 12062, 2); }

        public static string GetString3208() { return StringCache[3208] ?? DecodeAndCache(3208, 12064, 2); }

        public static string GetString3209() { return StringCache[3209] ?? DecodeAndCache(3209, 12066, 2); }

        public static string GetString3210() { return StringCache[3210] ?? DecodeAndCache(3210, 12068, 2); }

        public static string GetString3211() { return StringCache[3211] ?? DecodeAndCache(3211, 12070, 2); }

        /// <summary>
        /// 3212 is the last of the 55 count-2 accessors from 3158 to 3212. Together they cover 110
        /// positions, 11964 through 12073, so the first free position after this call is 12074.
        /// </summary>
        public static string GetString3212() { return StringCache[3212] ?? DecodeAndCache(3212, 12072, 2); }

        /// <summary>
        /// The count changes to 3 here, yet the start still follows on, because 12072 + 2 = 12074.
        /// From this point the step between starts is 3, so a start can no longer be found as 11964
        /// plus twice the distance from 3158. Past a change of count, work out a start by adding
        /// the counts one call at a time rather than by assuming a fixed stride.
        /// </summary>
        public static string GetString3213() { return StringCache[3213] ?? DecodeAndCache(3213, 12074, 3); }

        public static string GetString3214() { return StringCache[3214] ?? DecodeAndCache(3214, 12077, 3); }

        public static string GetString3215() { return StringCache[3215] ?? DecodeAndCache(3215, 12080, 3); }

        public static string GetString3216() { return StringCache[3216] ?? DecodeAndCache(3216, 12083, 3); }

        public static string GetString3217() { return StringCache[3217] ?? DecodeAndCache(3217, 12086, 3); }

        public static string GetString3218() { return StringCache[3218] ?? DecodeAndCache(3218, 12089, 3); }

        public static string GetString3219() { return StringCache[3219] ?? DecodeAndCache(3219, 12092, 3); }

        public static string GetString3220() { return StringCache[3220] ?? DecodeAndCache(3220, 12095, 3); }

        public static string GetString3221() { return StringCache[3221] ?? DecodeAndCache(3221, 12098, 3); }

        public static string GetString3222() { return StringCache[3222] ?? DecodeAndCache(3222, 12101, 3); }

        public static string GetString3223() { return StringCache[3223] ?? DecodeAndCache(3223, 12104, 3); }

        public static string GetString3224() { return StringCache[3224] ?? DecodeAndCache(3224, 12107, 3); }

        public static string GetString3225() { return StringCache[3225] ?? DecodeAndCache(3225, 12110, 3); }

        public static string GetString3226() { return StringCache[3226] ?? DecodeAndCache(3226, 12113, 3); }

        public static string GetString3227() { return StringCache[3227] ?? DecodeAndCache(3227, 12116, 3); }

        public static string GetString3228() { return StringCache[3228] ?? DecodeAndCache(3228, 12119, 3); }

        public static string GetString3229() { return StringCache[3229] ?? DecodeAndCache(3229, 12122, 3); }

        public static string GetString3230() { return StringCache[3230] ?? DecodeAndCache(3230, 12125, 3); }

        public static string GetString3231() { return StringCache[3231] ?? DecodeAndCache(3231, 12128, 3); }

        public static string GetString3232() { return StringCache[3232] ?? DecodeAndCache(3232, 12131, 3); }

        public static string GetString3233() { return StringCache[3233] ?? DecodeAndCache(3233, 12134, 3); }

        public static string GetString3234() { return StringCache[3234] ?? DecodeAndCache(3234, 12137, 3); }

        /// <summary>
        /// Inside the count-3 group the start is 12074 + 3 × (n − 3213). For 3235 that is 12074 + 3
        /// × 22 = 12140, which matches the argument here.
        /// </summary>
        public static string GetString3235() { return StringCache[3235] ?? DecodeAndCache(3235, 12140, 3); }

        public static string GetString3236() { return StringCache[3236] ?? DecodeAndCache(3236, 12143, 3); }

        public static string GetString3237() { return StringCache[3237] ?? DecodeAndCache(3237, 12146, 3); }

        public static string GetString3238() { return StringCache[3238] ?? DecodeAndCache(3238, 12149, 3); }

        public static string GetString3239() { return StringCache[3239] ?? DecodeAndCache(3239, 12152, 3); }

        public static string GetString3240() { return StringCache[3240] ?? DecodeAndCache(3240, 12155, 3); }

        public static string GetString3241() { return StringCache[3241] ?? DecodeAndCache(3241, 12158, 3); }

        public static string GetString3242() { return StringCache[3242] ?? DecodeAndCache(3242, 12161, 3); }

        public static string GetString3243() { return StringCache[3243] ?? DecodeAndCache(3243, 12164, 3); }

        public static string GetString3244() { return StringCache[3244] ?? DecodeAndCache(3244, 12167, 3); }

        public static string GetString3245() { return StringCache[3245] ?? DecodeAndCache(3245, 12170, 3); }

        public static string GetString3246() { return StringCache[3246] ?? DecodeAndCache(3246, 12173, 3); }

        public static string GetString3247() { return StringCache[3247] ?? DecodeAndCache(3247, 12176, 3); }

        public static string GetString3248() { return StringCache[3248] ?? DecodeAndCache(3248, 12179, 3); }

        public static string GetString3249() { return StringCache[3249] ?? DecodeAndCache(3249, 12182, 3); }

        public static string GetString3250() { return StringCache[3250] ?? DecodeAndCache(3250, 12185, 3); }

        public static string GetString3251() { return StringCache[3251] ?? DecodeAndCache(3251, 12188, 3); }

        public static string GetString3252() { return StringCache[3252] ?? DecodeAndCache(3252, 12191, 3); }

        public static string GetString3253() { return StringCache[3253] ?? DecodeAndCache(3253, 12194, 3); }

        public static string GetString3254() { return StringCache[3254] ?? DecodeAndCache(3254, 12197, 3); }

        public static string GetString3255() { return StringCache[3255] ?? DecodeAndCache(3255, 12200, 3); }

        public static string GetString3256() { return StringCache[3256] ?? DecodeAndCache(3256, 12203, 3); }

        public static string GetString3257() { return StringCache[3257] ?? DecodeAndCache(3257, 12206, 3); }

        public static string GetString3258() { return StringCache[3258] ?? DecodeAndCache(3258, 12209, 3); }

        public static string GetString3259() { return StringCache[3259] ?? DecodeAndCache(3259, 12212, 3); }

        public static string GetString3260() { return StringCache[3260] ?? DecodeAndCache(3260, 12215, 3); }

        public static string GetString3261() { return StringCache[3261] ?? DecodeAndCache(3261, 12218, 3); }

        public static string GetString3262() { return StringCache[3262] ?? DecodeAndCache(3262, 12221, 3); }

        public static string GetString3263() { return StringCache[3263] ?? DecodeAndCache(3263, 12224, 3); }

        public static string GetString3264() { return StringCache[3264] ?? DecodeAndCache(3264, 12227, 3); }

        public static string GetString3265() { return StringCache[3265] ?? DecodeAndCache(3265, 12230, 3); }

        public static string GetString3266() { return StringCache[3266] ?? DecodeAndCache(3266, 12233, 3); }

        public static string GetString3267() { return StringCache[3267] ?? DecodeAndCache(3267, 12236, 3); }

        public static string GetString3268() { return StringCache[3268] ?? DecodeAndCache(3268, 12239, 3); }

        public static string GetString3269() { return StringCache[3269] ?? DecodeAndCache(3269, 12242, 3); }

        public static string GetString3270() { return StringCache[3270] ?? DecodeAndCache(3270, 12245, 3); }

        public static string GetString3271() { return StringCache[3271] ?? DecodeAndCache(3271, 12248, 3); }

        public static string GetString3272() { return StringCache[3272] ?? DecodeAndCache(3272, 12251, 3); }

        public static string GetString3273() { return StringCache[3273] ?? DecodeAndCache(3273, 12254, 3); }

        public static string GetString3274() { return StringCache[3274] ?? DecodeAndCache(3274, 12257, 3); }

        public static string GetString3275() { return StringCache[3275] ?? DecodeAndCache(3275, 12260, 3); }

        public static string GetString3276() { return StringCache[3276] ?? DecodeAndCache(3276, 12263, 3); }

        public static string GetString3277() { return StringCache[3277] ?? DecodeAndCache(3277, 12266, 3); }

        public static string GetString3278() { return StringCache[3278] ?? DecodeAndCache(3278, 12269, 3); }

        public static string GetString3279() { return StringCache[3279] ?? DecodeAndCache(3279, 12272, 3); }

        /// <summary>
        /// The same group formula for 3280 gives 12074 + 3 × 67 = 12275. Its run is 12275 to 12277,
        /// and 3281 starts at 12278.
        /// </summary>
        public static string GetString3280() { return StringCache[3280] ?? DecodeAndCache(3280, 12275, 3); }

        public static string GetString3281() { return StringCache[3281] ?? DecodeAndCache(3281, 12278, 3); }

        public static string GetString3282() { return StringCache[3282] ?? DecodeAndCache(3282, 12281, 3); }

        public static string GetString3283() { return StringCache[3283] ?? DecodeAndCache(3283, 12284, 3); }

        public static string GetString3284() { return StringCache[3284] ?? DecodeAndCache(3284, 12287, 3); }

        public static string GetString3285() { return StringCache[3285] ?? DecodeAndCache(3285, 12290, 3); }

        public static string GetString3286() { return StringCache[3286] ?? DecodeAndCache(3286, 12293, 3); }

        public static string GetString3287() { return StringCache[3287] ?? DecodeAndCache(3287, 12296, 3); }

        public static string GetString3288() { return StringCache[3288] ?? DecodeAndCache(3288, 12299, 3); }

        public static string GetString3289() { return StringCache[3289] ?? DecodeAndCache(3289, 12302, 3); }

        public static string GetString3290() { return StringCache[3290] ?? DecodeAndCache(3290, 12305, 3); }

        public static string GetString3291() { return StringCache[3291] ?? DecodeAndCache(3291, 12308, 3); }

        public static string GetString3292() { return StringCache[3292] ?? DecodeAndCache(3292, 12311, 3); }

        public static string GetString3293() { return StringCache[3293] ?? DecodeAndCache(3293, 12314, 3); }

        public static string GetString3294() { return StringCache[3294] ?? DecodeAndCache(3294, 12317, 3); }

        public static string GetString3295() { return StringCache[3295] ?? DecodeAndCache(3295, 12320, 3); }

        public static string GetString3296() { return StringCache[3296] ?? DecodeAndCache(3296, 12323, 3); }

        public static string GetString3297() { return StringCache[3297] ?? DecodeAndCache(3297, 12326, 3); }

        public static string GetString3298() { return StringCache[3298] ?? DecodeAndCache(3298, 12329, 3); }

        public static string GetString3299() { return StringCache[3299] ?? DecodeAndCache(3299, 12332, 3); }

        public static string GetString3300() { return StringCache[3300] ?? DecodeAndCache(3300, 12335, 3); }

        public static string GetString3301() { return StringCache[3301] ?? DecodeAndCache(3301, 12338, 3); }

        public static string GetString3302() { return StringCache[3302] ?? DecodeAndCache(3302, 12341, 3); }

        public static string GetString3303() { return StringCache[3303] ?? DecodeAndCache(3303, 12344, 3); }

        public static string GetString3304() { return StringCache[3304] ?? DecodeAndCache(3304, 12347, 3); }

        /// <summary>
        /// Changing the count of any one accessor moves the end of its run. Every later start in
        /// the table would then overlap it or leave a gap unless each were moved by the same
        /// difference. For example, raising this call's count from 3 to 4 would make its run end at
        /// 12353, which is the start that 3306 passes.
        /// </summary>
        public static string GetString3305() { return StringCache[3305] ?? DecodeAndCache(3305, 12350, 3); }

        public static string GetString3306() { return StringCache[3306] ?? DecodeAndCache(3306, 12353, 3); }

        public static string GetString3307() { return StringCache[3307] ?? DecodeAndCache(3307, 12356, 3); }

        public static string GetString3308() { return StringCache[3308] ?? DecodeAndCache(3308, 12359, 3); }

        public static string GetString3309() { return StringCache[3309] ?? DecodeAndCache(3309, 12362, 3); }

        public static string GetString3310() { return StringCache[3310] ?? DecodeAndCache(3310, 12365, 3); }

        public static string GetString3311() { return StringCache[3311] ?? DecodeAndCache(3311, 12368, 3); }

        public static string GetString3312() { return StringCache[3312] ?? DecodeAndCache(3312, 12371, 3); }

        public static string GetString3313() { return StringCache[3313] ?? DecodeAndCache(3313, 12374, 3); }

        public static string GetString3314() { return StringCache[3314] ?? DecodeAndCache(3314, 12377, 3); }

        public static string GetString3315() { return StringCache[3315] ?? DecodeAndCache(3315, 12380, 3); }

        public static string GetString3316() { return StringCache[3316] ?? DecodeAndCache(3316, 12383, 3); }

        public static string GetString3317() { return StringCache[3317] ?? DecodeAndCache(3317, 12386, 3); }

        public static string GetString3318() { return StringCache[3318] ?? DecodeAndCache(3318, 12389, 3); }

        public static string GetString3319() { return StringCache[3319] ?? DecodeAndCache(3319, 12392, 3); }

        public static string GetString3320() { return StringCache[3320] ?? DecodeAndCache(3320, 12395, 3); }

        public static string GetString3321() { return StringCache[3321] ?? DecodeAndCache(3321, 12398, 3); }

        public static string GetString3322() { return StringCache[3322] ?? DecodeAndCache(3322, 12401, 3); }

        public static string GetString3323() { return StringCache[3323] ?? DecodeAndCache(3323, 12404, 3); }

        public static string GetString3324() { return StringCache[3324] ?? DecodeAndCache(3324, 12407, 3); }

        public static string GetString3325() { return StringCache[3325] ?? DecodeAndCache(3325, 12410, 3); }

        public static string GetString3326() { return StringCache[3326] ?? DecodeAndCache(3326, 12413, 3); }

        public static string GetString3327() { return StringCache[3327] ?? DecodeAndCache(3327, 12416, 3); }

        public static string GetString3328() { return StringCache[3328] ?? DecodeAndCache(3328, 12419, 3); }

        public static string GetString3329() { return StringCache[3329] ?? DecodeAndCache(3329, 12422, 3); }

        /// <summary>
        /// Starts depend only on the counts before them, not on the cache index. 3330 is 117 places
        /// after 3213, and 12074 + 3 × 117 = 12425, which is the start passed here.
        /// </summary>
        public static string GetString3330() { return StringCache[3330] ?? DecodeAndCache(3330, 12425, 3); }

        public static string GetString3331() { return StringCache[3331] ?? DecodeAndCache(3331, 12428, 3); }

        public static string GetString3332() { return StringCache[3332] ?? DecodeAndCache(3332, 12431, 3); }

        public static string GetString3333() { return StringCache[3333] ?? DecodeAndCache(3333, 12434, 3); }

        public static string GetString3334() { return StringCache[3334] ?? DecodeAndCache(3334, 12437, 3); }

        public static string GetString3335() { return StringCache[3335] ?? DecodeAndCache(3335, 12440, 3); }

        public static string GetString3336() { return StringCache[3336] ?? DecodeAndCache(3336, 12443, 3); }

        public static string GetString3337() { return StringCache[3337] ?? DecodeAndCache(3337, 12446, 3); }

        public static string GetString3338() { return StringCache[3338] ?? DecodeAndCache(3338, 12449, 3); }

        public static string GetString3339() { return StringCache[3339] ?? DecodeAndCache(3339, 12452, 3); }

        public static string GetString3340() { return StringCache[3340] ?? DecodeAndCache(3340, 12455, 3); }

        public static string GetString3341() { return StringCache[3341] ?? DecodeAndCache(3341, 12458, 3); }

        public static string GetString3342() { return StringCache[3342] ?? DecodeAndCache(3342, 12461, 3); }

        public static string GetString3343() { return StringCache[3343] ?? DecodeAndCache(3343, 12464, 3); }

        public static string GetString3344() { return StringCache[3344] ?? DecodeAndCache(3344, 12467, 3); }

        public static string GetString3345() { return StringCache[3345] ?? DecodeAndCache(3345, 12470, 3); }

        public static string GetString3346() { return StringCache[3346] ?? DecodeAndCache(3346, 12473, 3); }

        public static string GetString3347() { return StringCache[3347] ?? DecodeAndCache(3347, 12476, 3); }

        public static string GetString3348() { return StringCache[3348] ?? DecodeAndCache(3348, 12479, 3); }

        public static string GetString3349() { return StringCache[3349] ?? DecodeAndCache(3349, 12482, 3); }

        public static string GetString3350() { return StringCache[3350] ?? DecodeAndCache(3350, 12485, 3); }

        public static string GetString3351() { return StringCache[3351] ?? DecodeAndCache(3351, 12488, 3); }

        public static string GetString3352() { return StringCache[3352] ?? DecodeAndCache(3352, 12491, 3); }

        public static string GetString3353() { return StringCache[3353] ?? DecodeAndCache(3353, 12494, 3); }

        public static string GetString3354() { return StringCache[3354] ?? DecodeAndCache(3354, 12497, 3); }

        /// <summary>
        /// A midpoint check of the count-3 group: for 3355, 12074 + 3 × 142 = 12500.
        /// </summary>
        public static string GetString3355() { return StringCache[3355] ?? DecodeAndCache(3355, 12500, 3); }

        public static string GetString3356() { return StringCache[3356] ?? DecodeAndCache(3356, 12503, 3); }

        public static string GetString3357() { return StringCache[3357] ?? DecodeAndCache(3357, 12506, 3); }

        public static string GetString3358() { return StringCache[3358] ?? DecodeAndCache(3358, 12509, 3); }

        public static string GetString3359() { return StringCache[3359] ?? DecodeAndCache(3359, 12512, 3); }

        public static string GetString3360() { return StringCache[3360] ?? DecodeAndCache(3360, 12515, 3); }

        public static string GetString3361() { return StringCache[3361] ?? DecodeAndCache(3361, 12518, 3); }

        public static string GetString3362() { return StringCache[3362] ?? DecodeAndCache(3362, 12521, 3); }

        public static string GetString3363() { return StringCache[3363] ?? DecodeAndCache(3363, 12524, 3); }

        public static string GetString3364() { return StringCache[3364] ?? DecodeAndCache(3364, 12527, 3); }

        public static string GetString3365() { return StringCache[3365] ?? DecodeAndCache(3365, 12530, 3); }

        public static string GetString3366() { return StringCache[3366] ?? DecodeAndCache(3366, 12533, 3); }

        public static string GetString3367() { return StringCache[3367] ?? DecodeAndCache(3367, 12536, 3); }

        public static string GetString3368() { return StringCache[3368] ?? DecodeAndCache(3368, 12539, 3); }

        public static string GetString3369() { return StringCache[3369] ?? DecodeAndCache(3369, 12542, 3); }

        public static string GetString3370() { return StringCache[3370] ?? DecodeAndCache(3370, 12545, 3); }

        public static string GetString3371() { return StringCache[3371] ?? DecodeAndCache(3371, 12548, 3); }

        public static string GetString3372() { return StringCache[3372] ?? DecodeAndCache(3372, 12551, 3); }

        public static string GetString3373() { return StringCache[3373] ?? DecodeAndCache(3373, 12554, 3); }

        public static string GetString3374() { return StringCache[3374] ?? DecodeAndCache(3374, 12557, 3); }

        public static string GetString3375() { return StringCache[3375] ?? DecodeAndCache(3375, 12560, 3); }

        public static string GetString3376() { return StringCache[3376] ?? DecodeAndCache(3376, 12563, 3); }

        public static string GetString3377() { return StringCache[3377] ?? DecodeAndCache(3377, 12566, 3); }

        public static string GetString3378() { return StringCache[3378] ?? DecodeAndCache(3378, 12569, 3); }

        public static string GetString3379() { return StringCache[3379] ?? DecodeAndCache(3379, 12572, 3); }

        /// <summary>
        /// This is the last of the 168 count-3 accessors from 3213 to 3380. Their 504 positions run
        /// from 12074 to 12577, so the next start is 12578.
        /// </summary>
        public static string GetString3380() { return StringCache[3380] ?? DecodeAndCache(3380, 12575, 3); }

        /// <summary>
        /// A group of 25 accessors with count 5 begins here and runs from 3381 to 3405. Each start
        /// is 5 more than the one before: 12578, 12583, 12588 and so on.
        /// </summary>
        public static string GetString3381() { return StringCache[3381] ?? DecodeAndCache(3381, 12578, 5); }

        public static string GetString3382() { return StringCache[3382] ?? DecodeAndCache(3382, 12583, 5); }

        public static string GetString3383() { return StringCache[3383] ?? DecodeAndCache(3383, 12588, 5); }

        public static string GetString3384() { return StringCache[3384] ?? DecodeAndCache(3384, 12593, 5); }

        public static string GetString3385() { return StringCache[3385] ?? DecodeAndCache(3385, 12598, 5); }

        public static string GetString3386() { return StringCache[3386] ?? DecodeAndCache(3386, 12603, 5); }

        public static string GetString3387() { return StringCache[3387] ?? DecodeAndCache(3387, 12608, 5); }

        public static string GetString3388() { return StringCache[3388] ?? DecodeAndCache(3388, 12613, 5); }

        public static string GetString3389() { return StringCache[3389] ?? DecodeAndCache(3389, 12618, 5); }

        public static string GetString3390() { return StringCache[3390] ?? DecodeAndCache(3390, 12623, 5); }

        public static string GetString3391() { return StringCache[3391] ?? DecodeAndCache(3391, 12628, 5); }

        public static string GetString3392() { return StringCache[3392] ?? DecodeAndCache(3392, 12633, 5); }

        public static string GetString3393() { return StringCache[3393] ?? DecodeAndCache(3393, 12638, 5); }

        public static string GetString3394() { return StringCache[3394] ?? DecodeAndCache(3394, 12643, 5); }

        /// <summary>
        /// In the count-5 group the start is 12578 + 5 × (n − 3381). For 3395 that gives 12578 + 70
        /// = 12648.
        /// </summary>
        public static string GetString3395() { return StringCache[3395] ?? DecodeAndCache(3395, 12648, 5); }

        public static string GetString3396() { return StringCache[3396] ?? DecodeAndCache(3396, 12653, 5); }

        public static string GetString3397() { return StringCache[3397] ?? DecodeAndCache(3397, 12658, 5); }

        public static string GetString3398() { return StringCache[3398] ?? DecodeAndCache(3398, 12663, 5); }

        public static string GetString3399() { return StringCache[3399] ?? DecodeAndCache(3399, 12668, 5); }

        public static string GetString3400() { return StringCache[3400] ?? DecodeAndCache(3400, 12673, 5); }

        public static string GetString3401() { return StringCache[3401] ?? DecodeAndCache(3401, 12678, 5); }

        public static string GetString3402() { return StringCache[3402] ?? DecodeAndCache(3402, 12683, 5); }

        public static string GetString3403() { return StringCache[3403] ?? DecodeAndCache(3403, 12688, 5); }

        public static string GetString3404() { return StringCache[3404] ?? DecodeAndCache(3404, 12693, 5); }

        /// <summary>
        /// 3405 closes the count-5 group: 12578 + 5 × 24 = 12698, and its run ends at 12702. The 25
        /// accessors cover 125 positions. The count 5 here is also the first of a sequence 5, 4, 4,
        /// 6 that continues through 3408.
        /// </summary>
        public static string GetString3405() { return StringCache[3405] ?? DecodeAndCache(3405, 12698, 5); }

        /// <summary>
        /// From here the counts vary from call to call. The counts 5, 4, 4, 6 used by 3405 to 3408
        /// recur at 3413 to 3416 and again at 3430 to 3433, each time followed by accessors with
        /// count 3. Starts stay contiguous across every change: 12698 + 5 = 12703, 12703 + 4 =
        /// 12707 and 12707 + 4 = 12711.
        /// </summary>
        public static string GetString3406() { return StringCache[3406] ?? DecodeAndCache(3406, 12703, 4); }

        public static string GetString3407() { return StringCache[3407] ?? DecodeAndCache(3407, 12707, 4); }

        /// <summary>
        /// The largest count in the table, 6, is used only here, at 3416 and at 3433. 12711 + 6 =
        /// 12717, which is where 3409 starts.
        /// </summary>
        public static string GetString3408() { return StringCache[3408] ?? DecodeAndCache(3408, 12711, 6); }

        /// <summary>
        /// A short count-3 stretch, 3409 to 3412, covers 12717 through 12728 before the next 5, 4,
        /// 4, 6 sequence begins.
        /// </summary>
        public static string GetString3409() { return StringCache[3409] ?? DecodeAndCache(3409, 12717, 3); }

        public static string GetString3410() { return StringCache[3410] ?? DecodeAndCache(3410, 12720, 3); }

        public static string GetString3411() { return StringCache[3411] ?? DecodeAndCache(3411, 12723, 3); }

        public static string GetString3412() { return StringCache[3412] ?? DecodeAndCache(3412, 12726, 3); }

        /// <summary>
        /// 12726 + 3 = 12729. This accessor opens the second 5, 4, 4, 6 sequence, which spans 12729
        /// to 12747.
        /// </summary>
        public static string GetString3413() { return StringCache[3413] ?? DecodeAndCache(3413, 12729, 5); }

        public static string GetString3414() { return StringCache[3414] ?? DecodeAndCache(3414, 12734, 4); }

        public static string GetString3415() { return StringCache[3415] ?? DecodeAndCache(3415, 12738, 4); }

        /// <summary>
        /// 12738 + 4 = 12742, and 12742 + 6 = 12748, the start of 3417. 3417 opens thirteen count-3
        /// accessors that end at 3429, whose start is 12748 + 3 × 12 = 12784.
        /// </summary>
        public static string GetString3416() { return StringCache[3416] ?? DecodeAndCache(3416, 12742, 6); }

        public static string GetString3417() { return StringCache[3417] ?? DecodeAndCache(3417, 12748, 3); }

        public static string GetString3418() { return StringCache[3418] ?? DecodeAndCache(3418, 12751, 3); }

        public static string GetString3419() { return StringCache[3419] ?? DecodeAndCache(3419, 12754, 3); }

        public static string GetString3420() { return StringCache[3420] ?? DecodeAndCache(3420, 12757, 3); }

        public static string GetString3421() { return StringCache[3421] ?? DecodeAndCache(3421, 12760, 3); }

        public static string GetString3422() { return StringCache[3422] ?? DecodeAndCache(3422, 12763, 3); }

        public static string GetString3423() { return StringCache[3423] ?? DecodeAndCache(3423, 12766, 3); }

        public static string GetString3424() { return StringCache[3424] ?? DecodeAndCache(3424, 12769, 3); }

        public static string GetString3425() { return StringCache[3425] ?? DecodeAndCache(3425, 12772, 3); }

        public static string GetString3426() { return StringCache[3426] ?? DecodeAndCache(3426, 12775, 3); }

        public static string GetString3427() { return StringCache[3427] ?? DecodeAndCache(3427, 12778, 3); }

        public static string GetString3428() { return StringCache[3428] ?? DecodeAndCache(3428, 12781, 3); }

        public static string GetString3429() { return StringCache[3429] ?? DecodeAndCache(3429, 12784, 3); }

        /// <summary>
        /// 12784 + 3 = 12787. The third 5, 4, 4, 6 sequence runs from 3430 to 3433 and covers 12787
        /// through 12805, 19 positions in all.
        /// </summary>
        public static string GetString3430() { return StringCache[3430] ?? DecodeAndCache(3430, 12787, 5); }

        public static string GetString3431() { return StringCache[3431] ?? DecodeAndCache(3431, 12792, 4); }

        public static string GetString3432() { return StringCache[3432] ?? DecodeAndCache(3432, 12796, 4); }

        /// <summary>
        /// 12796 + 4 = 12800, and with count 6 this run ends at 12805. 3434 therefore starts at
        /// 12806 with count 3.
        /// </summary>
        public static string GetString3433() { return StringCache[3433] ?? DecodeAndCache(3433, 12800, 6); }

        public static string GetString3434() { return StringCache[3434] ?? DecodeAndCache(3434, 12806, 3); }

        public static string GetString3435() { return StringCache[3435] ?? DecodeAndCache(3435, 12809, 3); }

        public static string GetString3436() { return StringCache[3436] ?? DecodeAndCache(3436, 12812, 3); }

        public static string GetString3437() { return StringCache[3437] ?? DecodeAndCache(3437, 12815, 3); }

        /// <summary>
        /// Count 2 reappears among the count-3 calls. 3438, 3441, 3442 and 3444 use 2 while their
        /// neighbours use 3, so the starts advance unevenly: 12815 + 3 = 12818, then 12818 + 2 =
        /// 12820.
        /// </summary>
        public static string GetString3438() { return StringCache[3438] ?? DecodeAndCache(3438, 12818, 2); }

        public static string GetString3439() { return StringCache[3439] ?? DecodeAndCache(3439, 12820, 3); }

        public static string GetString3440() { return StringCache[3440] ?? DecodeAndCache(3440, 12823, 3); }

        /// <summary>
        /// Two count-2 calls in a row: 12823 + 3 = 12826 for this one, and 12826 + 2 = 12828 for
        /// 3442.
        /// </summary>
        public static string GetString3441() { return StringCache[3441] ?? DecodeAndCache(3441, 12826, 2); }

        public static string GetString3442() { return StringCache[3442] ?? DecodeAndCache(3442, 12828, 2); }

        /// <summary>
        /// 12828 + 2 = 12830, and with count 3 this run ends at 12832, just before 3444.
        /// </summary>
        public static string GetString3443() { return StringCache[3443] ?? DecodeAndCache(3443, 12830, 3); }

        /// <summary>
        /// 12830 + 3 = 12833, and 12833 + 2 = 12835. After this accessor the count stays 3 for
        /// every accessor from 3445 through 3487.
        /// </summary>
        public static string GetString3444() { return StringCache[3444] ?? DecodeAndCache(3444, 12833, 2); }

        public static string GetString3445() { return StringCache[3445] ?? DecodeAndCache(3445, 12835, 3); }

        public static string GetString3446() { return StringCache[3446] ?? DecodeAndCache(3446, 12838, 3); }

        public static string GetString3447() { return StringCache[3447] ?? DecodeAndCache(3447, 12841, 3); }

        public static string GetString3448() { return StringCache[3448] ?? DecodeAndCache(3448, 12844, 3); }

        public static string GetString3449() { return StringCache[3449] ?? DecodeAndCache(3449, 12847, 3); }

        public static string GetString3450() { return StringCache[3450] ?? DecodeAndCache(3450, 12850, 3); }

        public static string GetString3451() { return StringCache[3451] ?? DecodeAndCache(3451, 12853, 3); }

        public static string GetString3452() { return StringCache[3452] ?? DecodeAndCache(3452, 12856, 3); }

        public static string GetString3453() { return StringCache[3453] ?? DecodeAndCache(3453, 12859, 3); }

        public static string GetString3454() { return StringCache[3454] ?? DecodeAndCache(3454, 12862, 3); }

        public static string GetString3455() { return StringCache[3455] ?? DecodeAndCache(3455, 12865, 3); }

        public static string GetString3456() { return StringCache[3456] ?? DecodeAndCache(3456, 12868, 3); }

        public static string GetString3457() { return StringCache[3457] ?? DecodeAndCache(3457, 12871, 3); }

        public static string GetString3458() { return StringCache[3458] ?? DecodeAndCache(3458, 12874, 3); }

        public static string GetString3459() { return StringCache[3459] ?? DecodeAndCache(3459, 12877, 3); }

        public static string GetString3460() { return StringCache[3460] ?? DecodeAndCache(3460, 12880, 3); }

        public static string GetString3461() { return StringCache[3461] ?? DecodeAndCache(3461, 12883, 3); }

        public static string GetString3462() { return StringCache[3462] ?? DecodeAndCache(3462, 12886, 3); }

        public static string GetString3463() { return StringCache[3463] ?? DecodeAndCache(3463, 12889, 3); }

        public static string GetString3464() { return StringCache[3464] ?? DecodeAndCache(3464, 12892, 3); }

        /// <summary>
        /// Within 3445 to 3487 the start is 12835 + 3 × (n − 3445). For 3465 that gives 12835 + 60
        /// = 12895, and 3487 ends that stretch at 12835 + 3 × 42 = 12961.
        /// </summary>
        public static string GetString3465() { return StringCache[3465] ?? DecodeAndCache(3465, 12895, 3); }

        public static string GetString3466() { return StringCache[3466] ?? DecodeAndCache(3466, 12898, 3); }

        public static string GetString3467() { return StringCache[3467] ?? DecodeAndCache(3467, 12901, 3); }

        public static string GetString3468() { return StringCache[3468] ?? DecodeAndCache(3468, 12904, 3); }

        public static string GetString3469() { return StringCache[3469] ?? DecodeAndCache(3469, 12907, 3); }

        public static string GetString3470() { return StringCache[3470] ?? DecodeAndCache(3470, 12910, 3); }

        public static string GetString3471() { return StringCache[3471] ?? DecodeAndCache(3471, 12913, 3); }

        public static string GetString3472() { return StringCache[3472] ?? DecodeAndCache(3472, 12916, 3); }

        public static string GetString3473() { return StringCache[3473] ?? DecodeAndCache(3473, 12919, 3); }

        public static string GetString3474() { return StringCache[3474] ?? DecodeAndCache(3474, 12922, 3); }

        public static string GetString3475() { return StringCache[3475] ?? DecodeAndCache(3475, 12925, 3); }

        public static string GetString3476() { return StringCache[3476] ?? DecodeAndCache(3476, 12928, 3); }

        public static string GetString3477() { return StringCache[3477] ?? DecodeAndCache(3477, 12931, 3); }

        public static string GetString3478() { return StringCache[3478] ?? DecodeAndCache(3478, 12934, 3); }

        public static string GetString3479() { return StringCache[3479] ?? DecodeAndCache(3479, 12937, 3); }

        public static string GetString3480() { return StringCache[3480] ?? DecodeAndCache(3480, 12940, 3); }

        public static string GetString3481() { return StringCache[3481] ?? DecodeAndCache(3481, 12943, 3); }

        public static string GetString3482() { return StringCache[3482] ?? DecodeAndCache(3482, 12946, 3); }

        public static string GetString3483() { return StringCache[3483] ?? DecodeAndCache(3483, 12949, 3); }

        public static string GetString3484() { return StringCache[3484] ?? DecodeAndCache(3484, 12952, 3); }

        public static string GetString3485() { return StringCache[3485] ?? DecodeAndCache(3485, 12955, 3); }

        public static string GetString3486() { return StringCache[3486] ?? DecodeAndCache(3486, 12958, 3); }

        public static string GetString3487() { return StringCache[3487] ?? DecodeAndCache(3487, 12961, 3); }

        /// <summary>
        /// 12961 + 3 = 12964. The closing accessors use count 2, except 3492, which uses 3.
        /// </summary>
        public static string GetString3488() { return StringCache[3488] ?? DecodeAndCache(3488, 12964, 2); }

        public static string GetString3489() { return StringCache[3489] ?? DecodeAndCache(3489, 12966, 2); }

        public static string GetString3490() { return StringCache[3490] ?? DecodeAndCache(3490, 12968, 2); }

        public static string GetString3491() { return StringCache[3491] ?? DecodeAndCache(3491, 12970, 2); }

        /// <summary>
        /// 12970 + 2 = 12972, and with count 3 this run ends at 12974. This is the only count-3
        /// call among the last eleven accessors.
        /// </summary>
        public static string GetString3492() { return StringCache[3492] ?? DecodeAndCache(3492, 12972, 3); }

        /// <summary>
        /// 12972 + 3 = 12975. From here to the end the count is 2, so the starts run 12975, 12977
        /// and so on up to 12985.
        /// </summary>
        public static string GetString3493() { return StringCache[3493] ?? DecodeAndCache(3493, 12975, 2); }

        public static string GetString3494() { return StringCache[3494] ?? DecodeAndCache(3494, 12977, 2); }

        public static string GetString3495() { return StringCache[3495] ?? DecodeAndCache(3495, 12979, 2); }

        public static string GetString3496() { return StringCache[3496] ?? DecodeAndCache(3496, 12981, 2); }

        public static string GetString3497() { return StringCache[3497] ?? DecodeAndCache(3497, 12983, 2); }

        /// <summary>
        /// This is the last accessor, and its run is 12985 and 12986. Over the 341 accessors the
        /// counts add up to 110 + 504 + 125 + 284 = 1023, exactly the positions from 11964 to
        /// 12986. A new accessor would need a cache index used by no other accessor, because two
        /// accessors that share an index share one slot, and whichever non-null value fills it
        /// first is returned by both.
        /// </summary>
        public static string GetString3498() { return StringCache[3498] ?? DecodeAndCache(3498, 12985, 2); }
    }
}
