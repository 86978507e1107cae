namespace MetCalOptions
{
    /// <summary>
    /// An option area of the Configure tab: it checks its settings before they are applied and
    /// shows them again after the changes were discarded.
    /// </summary>
    public interface IMetCalOptionsControl
    {
        /// <summary>
        /// The problems found by the last DoValidation.
        /// </summary>
        string ErrorMessage { get; }

        bool DoValidation();

        void DoRestoreAfterDiscard();
    }
}
