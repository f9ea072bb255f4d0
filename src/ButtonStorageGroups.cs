namespace FieldServiceTool
{
    /// <summary>
    /// A parent group of parameter buttons; PKParameterReader keeps a list of them.
    /// </summary>
    class ButtonStorageGroups
    {
    }
}
