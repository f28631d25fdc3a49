namespace DBUtility.WEBEditionName
{
    //30张：FZNET II 97分
    class FZNetII97 : FZNetII95
    {
    }
}
