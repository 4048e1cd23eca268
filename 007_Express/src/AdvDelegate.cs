namespace AdvDelegate
{
    /// <summary>
    /// A method without arguments, such as a form's SearchData, that a grid calls back.
    /// </summary>
    public delegate void InvokeMethod();
}
