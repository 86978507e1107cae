namespace Metcal.Storage
{
    /// <summary>A storage that also keeps the prompts of procedures; no caller uses a member of it.</summary>
    public interface IPromptStorage
    {
    }
}
