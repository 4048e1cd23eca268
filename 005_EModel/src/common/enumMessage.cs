namespace E.Model.common
{
    /// <summary>
    /// The kind of a message shown to the user.
    /// </summary>
    public enum enumMessage
    {
        Information,
        InformationInStatus,
        Error
    }
}
