/*
 * Unit tests that pin down the view models' contract. Edits raise PropertyChanged only for the
 * property that changed. ToModel builds a fresh model on each call and saves a blank image
 * extension as jpg. ApplyFromModel ignores null but copies a null extension over the jpg default.
 * The plot view model keeps one Columns collection, whose contents are replaced on load and copied
 * on save. A column's IsSelectedChanged fires only when its value actually changes.
 */
using System.Collections.Generic;
using Module.History.Controls;
using SolleRa.WpfModule.Module;
using Xunit;

namespace Module.History.Controls.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void ImageDefinitionIsLoadedEditedAndSaved()
        {
            var viewModel = new ImageDefinitionViewModel(new ImageDefinition { FolderPath = "C:\\img", FileName = "a", Column = "Id", Extension = "png" });
            var changed = new List<string>();
            viewModel.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            viewModel.FileName = "b";
            var model = viewModel.ToModel();

            Assert.Equal(new[] { "FileName" }, changed);
            Assert.Equal(("C:\\img", "b", "Id", "png"), (model.FolderPath, model.FileName, model.Column, model.Extension));
            // Two calls must give distinct objects, so a saved model is never shared with a later
            // save.
            Assert.NotSame(model, viewModel.ToModel());
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("  ")]
        public void BlankExtensionIsSavedAsJpg(string extension)
        {
            var viewModel = new ImageDefinitionViewModel { Extension = extension };

            Assert.Equal("jpg", viewModel.ToModel().Extension);
        }

        [Fact]
        public void NullModelKeepsValuesAndNullExtensionReplacesDefault()
        {
            var image = new ImageDefinitionViewModel { FileName = "a" };
            var plot = new PlotDefinitionViewModel { Title = "t" };

            image.ApplyFromModel(null);
            plot.ApplyFromModel(null);
            Assert.Equal(("a", "jpg", "t"), (image.FileName, image.Extension, plot.Title));

            image.ApplyFromModel(new ImageDefinition());
            // A model with no extension overwrites the jpg default with null, because the jpg
            // fallback is applied only on save.
            Assert.Null(image.Extension);
        }

        [Fact]
        public void PlotDefinitionIsLoadedEditedAndSaved()
        {
            var first = new PlotDefinition { Title = "T", XLabel = "x", YLabel = "y", GroupColumnName = "g" };
            first.Columns.AddRange(new[] { "a", "b" });
            var viewModel = new PlotDefinitionViewModel(first);
            var columns = viewModel.Columns;

            var second = new PlotDefinition { Title = "U" };
            second.Columns.Add("c");
            viewModel.ApplyFromModel(second);
            viewModel.Columns.Add("d");
            var model = viewModel.ToModel();
            // This is added after ToModel, so the assertion below shows the saved list is a copy
            // that does not follow later edits.
            viewModel.Columns.Add("e");

            Assert.Same(columns, viewModel.Columns);
            Assert.Equal(new[] { "c", "d" }, model.Columns);
            // XLabel is null because the second model left it unset, which shows that loading
            // copies every field, including empty ones.
            Assert.Equal(("U", null), (model.Title, model.XLabel));
        }

        [Fact]
        public void IsSelectedChangedIsRaisedOncePerActualChange()
        {
            var column = new ModelColumnInfo { PropertyName = "Id" };
            var seen = new List<bool>();
            column.IsSelectedChanged += (s, e) => seen.Add(((ModelColumnInfo)s).IsSelected);

            column.IsSelected = true;
            // Setting the same value again must raise nothing, which keeps the recorded sequence
            // at true, false.
            column.IsSelected = true;
            column.IsSelected = false;

            Assert.Equal(new[] { true, false }, seen);
        }
    }
}
