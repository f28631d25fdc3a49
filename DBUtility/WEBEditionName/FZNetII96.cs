namespace DBUtility.WEBEditionName
{
    // 29张：FZNET II  96分
    class FZNetII96 : FZNetII64
    {
    }
}
