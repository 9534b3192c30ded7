using System.Collections.Generic;

namespace SolleRa.WpfModule.Module
{
    public class PlotDefinition
    {
        public string Title { get; set; }

        public string XLabel { get; set; }

        public string YLabel { get; set; }

        public string GroupColumnName { get; set; }

        /// <summary>
        /// Created with the object and never null: ToModel fills it with AddRange, ApplyFromModel enumerates it.
        /// </summary>
        public List<string> Columns { get; } = new List<string>();
    }
}
