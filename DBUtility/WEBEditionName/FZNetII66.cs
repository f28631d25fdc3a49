namespace DBUtility.WEBEditionName
{
    // 20张：FZNET II  66分
    public class FZNetII66 : FZNetII64
    {
    }
}
