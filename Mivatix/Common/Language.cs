namespace Mivatix.Common
{
    /// <summary>
    /// Value = index of the language combos; the names are culture names (new CultureInfo(x.ToString())).
    /// </summary>
    public enum Language
    {
        en = 0,
        de = 1,
        fr = 2,
        nl = 3,
        da = 4,
        ru = 5,
        sk = 6,
        lt = 7,
        ja = 8,
        pl = 9,
        ro = 10,
        hu = 11,
        tr = 12,
        sr = 13,
        bg = 14,
        es = 15,
        cs = 16,
        lv = 17,
        pt = 18,
        ko = 19
    }
}
