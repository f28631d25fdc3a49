/*
 * Inherits all behaviour from FZSIIV87 and adds nothing.
 */
namespace DBUtility.PhoneInterface
{
    class FZSIIV88 : FZSIIV87
    {
    }
}
