namespace DBUtility.WEBEditionName
{
    //24张：FZSII V85分
    public class FZSIIV85 : FZNetII64
    {
    }
}
