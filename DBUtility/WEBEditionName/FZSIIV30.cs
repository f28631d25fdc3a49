namespace DBUtility.WEBEditionName
{
    //15张：FZSII V30分
    public class FZSIIV30 : FZNetII64
    {
    }
}
