namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// IxreDex 10.7: the base of IxreDex110/120/125/126. Adds no members, so it behaves as the
    /// IxreDex106 it follows.
    /// </summary>
    public class IxreDex107 : IxreDex106
    {
    }
}
