
/*
 * Declares a type that adds nothing to the class it inherits.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// With no access modifier, this class is internal to its assembly.
    /// </summary>
    class FZPJ58:FZPJ55
    {
    }
}
