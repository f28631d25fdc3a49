namespace DBUtility.WEBEditionName
{
    //31张：FZSII V88分
    class FZSIIV88 : FZSIIV87
    {
    }
}
