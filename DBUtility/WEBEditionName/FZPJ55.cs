namespace DBUtility.WEBEditionName
{
    //2张：评级店55分
    public class FZPJ55 : FZNetII64
    {
    }
}
