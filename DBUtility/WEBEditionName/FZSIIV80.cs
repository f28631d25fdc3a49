namespace DBUtility.WEBEditionName
{
    //21张：FZSII  V80分
    public class FZSIIV80 : FZNetII64
    {
    }
}
