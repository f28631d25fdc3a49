namespace DBUtility.WEBEditionName
{
    //25张：FZSII  V87分
    class FZSIIV87 : FZNetII64
    {
    }
}
