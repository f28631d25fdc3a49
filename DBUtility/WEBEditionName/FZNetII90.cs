namespace DBUtility.WEBEditionName
{
    //26张：FZNET II 90分
    public class FZNetII90 : FZNetII64
    {
    }
}
