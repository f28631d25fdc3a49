namespace DBUtility.WEBEditionName
{
    //23张：FZNET II 81分
    public class FZNetII81 : FZNetII64
    {
    }
}
