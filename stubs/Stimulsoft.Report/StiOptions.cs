// Plain stand-in for a commercial report engine's settings and export formats, that can't be had
// here: only the members that the test bench calls.
namespace Stimulsoft.Report
{
    public static class StiOptions
    {
        public static class Dictionary
        {
            public static class BusinessObjects
            {
                private static int _maxLevel = 0;

                /// <summary>
                /// How deep the dictionary reads nested objects. Kept as a setting only: the
                /// stand-in reads one level of properties.
                /// </summary>
                public static int MaxLevel
                {
                    get { return _maxLevel; }
                    set { _maxLevel = value; }
                }
            }
        }
    }

    public enum StiExportFormat
    {
        Pdf
    }
}
