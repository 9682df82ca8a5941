/*
 * Six categories numbered 0 to 5 in declaration order. Reordering them changes the meaning of the
 * SatType numbers already stored.
 */
namespace BackgroundControl.Workflow
{
    /// <summary>
    /// 卫星类型，数据库TB_SatInfo.SatType中存其整数值
    /// </summary>
    public enum satEnum
    {
        Communication,
        Navigation,
        Meteorology,
        RemoteSensing,
        Science,
        SpaceStation
    }
}
