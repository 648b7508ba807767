namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Effective role of an entity; Independent is 0.
    /// </summary>
    public enum EffectiveType
    {
        Independent = 0, Folder, Category, CategoryValue, Variable, VariableValue
    }
}
