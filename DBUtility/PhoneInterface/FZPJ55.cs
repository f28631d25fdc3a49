namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// FZPJ 5.5, the base of FZPJ58. An FZ clothing edition: adds no members and behaves as
    /// FZSIIV30 (internal, as FZSIIV30 is).
    /// </summary>
    class FZPJ55 : FZSIIV30
    {
    }
}
