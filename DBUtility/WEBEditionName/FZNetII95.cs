namespace DBUtility.WEBEditionName
{
    // 28张：FZNET II  95分
    class FZNetII95 : FZNetII93
    {
    }
}
