namespace DBUtility.WEBEditionName
{
    //27张：FZNET II 93分
    public class FZNetII93 : FZNetII64
    {
        
    }
}
