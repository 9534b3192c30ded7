/*
 * Two bindable view models that copy image and plot definitions to and from their models so they
 * can be edited. Each setter goes through SetProperty, so bound views are notified only when a
 * value actually changes. ApplyFromModel loads a model's values into the properties, and ToModel
 * builds a new model from the current values. Neither view model keeps a reference to the model it
 * was loaded from.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using SolleRa.WpfModule.Module;

namespace Module.History.Controls
{
    public class ImageDefinitionViewModel : ObservableObject
    {
        private string _folderPath;
        private string _fileName;
        private string _column;
        /// <summary>
        /// Starts as "jpg", the same value ToModel falls back to, so a view model made with the
        /// parameterless constructor already shows the default extension.
        /// </summary>
        private string _extension = "jpg";

        public ImageDefinitionViewModel()
        {
        }

        public ImageDefinitionViewModel(ImageDefinition model)
        {
            ApplyFromModel(model);
        }

        public string FolderPath
        {
            get => _folderPath;
            set => SetProperty(ref _folderPath, value);
        }

        public string FileName
        {
            get => _fileName;
            set => SetProperty(ref _fileName, value);
        }

        public string Column
        {
            get => _column;
            set => SetProperty(ref _column, value);
        }

        public string Extension
        {
            get => _extension;
            set => SetProperty(ref _extension, value);
        }

        public void ApplyFromModel(ImageDefinition model)
        {
            // A null model leaves every property as it was rather than clearing it.
            if (model == null)
            {
                return;
            }

            FolderPath = model.FolderPath;
            FileName = model.FileName;
            Column = model.Column;
            // Copied as is, so a blank model extension shows blank here even though ToModel writes
            // it back as "jpg".
            Extension = model.Extension;
        }

        public ImageDefinition ToModel()
        {
            // A blank or whitespace extension, such as "  ", becomes "jpg"; any other value passes
            // through untrimmed.
            return new ImageDefinition
            {
                FolderPath = FolderPath,
                FileName = FileName,
                Column = Column,
                Extension = string.IsNullOrWhiteSpace(Extension) ? "jpg" : Extension
            };
        }
    }

    public class PlotDefinitionViewModel : ObservableObject
    {
        private string _title = string.Empty;
        private string _xLabel = string.Empty;
        private string _yLabel = string.Empty;
        private string _groupColumnName = string.Empty;

        /// <summary>
        /// Getter only, so bindings always see this one instance; ApplyFromModel refills it in
        /// place.
        /// </summary>
        public ObservableCollection<string> Columns { get; } = new ObservableCollection<string>();

        public PlotDefinitionViewModel()
        {
        }

        public PlotDefinitionViewModel(PlotDefinition model)
        {
            ApplyFromModel(model);
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string XLabel
        {
            get => _xLabel;
            set => SetProperty(ref _xLabel, value);
        }

        public string YLabel
        {
            get => _yLabel;
            set => SetProperty(ref _yLabel, value);
        }

        public string GroupColumnName
        {
            get => _groupColumnName;
            set => SetProperty(ref _groupColumnName, value);
        }

        public void ApplyFromModel(PlotDefinition model)
        {
            if (model == null)
            {
                return;
            }

            // These overwrite the empty-string defaults, so a null title in the model becomes null
            // here.
            Title = model.Title;
            XLabel = model.XLabel;
            YLabel = model.YLabel;
            GroupColumnName = model.GroupColumnName;

            // Clearing first makes the list match the model exactly; without it, each repeated
            // load would append the columns again.
            Columns.Clear();
            foreach (var item in model.Columns)
            {
                Columns.Add(item);
            }
        }

        public PlotDefinition ToModel()
        {
            var result = new PlotDefinition
            {
                Title = Title,
                XLabel = XLabel,
                YLabel = YLabel,
                GroupColumnName = GroupColumnName
            };

            // The current entries are added to the result's own list, so later edits to Columns do
            // not change the returned model.
            result.Columns.AddRange(Columns);
            return result;
        }
    }
}
