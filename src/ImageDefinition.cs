/*
 * Plain settable strings that the image view model loads from and saves to.
 */
namespace SolleRa.WpfModule.Module
{
    public class ImageDefinition
    {
        public string FolderPath { get; set; }

        public string FileName { get; set; }

        public string Column { get; set; }

        public string Extension { get; set; }
    }
}
