/*
 * Language choices; a -Lang argument's integer maps directly onto these values.
 */
namespace RemoteGoCheckHWTool.Lang
{
    public enum LangID : int
    {
        CH_TW = 0,
        CH_CN = 1,
        ENG = 2,
        JP = 3,
        FR = 4,
        DE = 5,
        IT = 6,
        ES = 7
    }
}
