namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// What a CancelWindow shows: the text over its progress bar and whether the bar runs
    /// continuously rather than showing a value.
    /// </summary>
    public class ProgressWinInfo
    {
        public bool Progress1_ContinuousProgress { get; set; }

        public string Progress1_Text { get; set; }
    }
}
