namespace Selmetra.Calibration.Metcal
{
    /// <summary>
    /// The three sustained status lines, one instance each for the program (slots 1 to 3 of
    /// SustainedItemsViewModel).
    /// </summary>
    public class HeadStatement : SustainedItem
    {
        private static readonly HeadStatement _instance = new HeadStatement();
        public static HeadStatement GetInstance() => _instance;
    }

    public class Head2Statement : SustainedItem
    {
        private static readonly Head2Statement _instance = new Head2Statement();
        public static Head2Statement GetInstance() => _instance;
    }

    public class StatusStatement : SustainedItem
    {
        private static readonly StatusStatement _instance = new StatusStatement();
        public static StatusStatement GetInstance() => _instance;
    }
}
