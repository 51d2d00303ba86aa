/// <summary>
/// Shared pickup and music state. The fields are static, so they survive scene loads.
/// </summary>
public class flagofpick
{
    public static int flag1 = 0, flag2 = 0, flag3 = 0, flag4 = 0, flag5 = 0, flag6 = 0;
    public static int flag7 = 0, flag8 = 0, flag9 = 0, flag10 = 0, flag11 = 0, flag12 = 0;
    public static int BGMflag = 0, modeflag = 0, sum01 = 0, eatnow = 0;
}
