namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// FZBAN V5.5, the base of FZBANV58. An FZ clothing edition: adds no members and behaves as
    /// FZSIIV30 (internal, as FZSIIV30 is).
    /// </summary>
    class FZBANV55 : FZSIIV30
    {
    }
}
