namespace DBUtility.WEBEditionName
{
    //5张：评级店58分
    class FZPJ58 : FZNetII64
    {
    }
}
