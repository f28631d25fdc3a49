namespace DBUtility.WEBEditionName
{
    //18张：FZSII V54分
    public class FZSIIV54 : FZNetII64
    {
    }
}
