namespace ExternalIntegration.InterfaceJOUEHandler.v1
{
    /// <summary>
    /// Represents types of forms to perform JOUE operations
    /// </summary>
    public enum FormTypeEnum
    {
        /// <summary>
        /// Values are explicit and match the form number, so casting to int yields that number;
        /// gaps such as 8 to 11 are not members.
        /// </summary>
        F01 = 1,
        F02 = 2,
        F03 = 3,
        F04 = 4,
        F05 = 5,
        F06 = 6,
        F07 = 7,
        F12 = 12,
        F13 = 13,
        F14 = 14,
        F15 = 15,
        F24 = 24,
        F25 = 25
    }
}
