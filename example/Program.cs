/*
 * Demonstrates the view models saving image and plot definitions, and keeps a plot's column list
 * in step with column selection. An image view model is loaded, given an empty extension and
 * saved. A plot view model is loaded, then renamed while one handler prints notifications. It is
 * then reloaded from a second definition and saved. Finally, selection handlers on two column
 * entries add or remove their property names in the plot's columns as the flags are toggled.
 */
using System;
using System.ComponentModel;
using Module.History.Controls;
using SolleRa.WpfModule.Module;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            var image = new ImageDefinitionViewModel(new ImageDefinition { FolderPath = "C:\\Images", FileName = "{Id}", Column = "Id", Extension = "png" });
            // ToModel turns a blank extension into jpg, as the tests expect, so the line printed
            // below ends in jpg.
            image.Extension = "";
            var saved = image.ToModel();
            Console.WriteLine($"Image saved: {saved.FolderPath} | {saved.FileName} | {saved.Column} | {saved.Extension}");

            var first = new PlotDefinition { Title = "Temperature", XLabel = "Time", YLabel = "°C", GroupColumnName = "Sensor" };
            first.Columns.AddRange(new[] { "T1", "T2" });
            var plot = new PlotDefinitionViewModel(first);
            PropertyChangedEventHandler print = (s, e) => Console.WriteLine($"PropertyChanged: {e.PropertyName}");
            // The handler is attached only around the Title edit, so notifications raised by the
            // later reload are not printed.
            plot.PropertyChanged += print;
            plot.Title = "Temperatures";
            plot.PropertyChanged -= print;
            var second = new PlotDefinition { Title = "Pressure", XLabel = "Time", YLabel = "bar", GroupColumnName = "Line" };
            second.Columns.Add("P1");
            // Reloading replaces the columns rather than appending to them, so the list printed
            // next is just P1.
            plot.ApplyFromModel(second);
            Console.WriteLine($"Columns after second load: {string.Join(", ", plot.Columns)}");
            var plotModel = plot.ToModel();
            Console.WriteLine($"Plot saved: {plotModel.Title} | {plotModel.XLabel} | {plotModel.YLabel} | {plotModel.GroupColumnName} | {string.Join(", ", plotModel.Columns)}");

            var flow = new ModelColumnInfo { DisplayName = "Flow", PropertyName = "Flow" };
            var level = new ModelColumnInfo { DisplayName = "Level", PropertyName = "Level" };
            foreach (var column in new[] { flow, level })
            {
                column.IsSelectedChanged += (s, e) =>
                {
                    var entry = (ModelColumnInfo)s;
                    if (entry.IsSelected)
                    {
                        plot.Columns.Add(entry.PropertyName);
                    }
                    else
                    {
                        plot.Columns.Remove(entry.PropertyName);
                    }
                };
            }

            // Columns go P1, Flow here, then P1, Flow, Level, then P1, Level after Flow is
            // cleared.
            flow.IsSelected = true;
            Console.WriteLine($"Select Flow: {string.Join(", ", plot.Columns)}");
            level.IsSelected = true;
            Console.WriteLine($"Select Level: {string.Join(", ", plot.Columns)}");
            flow.IsSelected = false;
            Console.WriteLine($"Deselect Flow: {string.Join(", ", plot.Columns)}");
            // Level is already selected, so no IsSelectedChanged is raised and the columns stay
            // P1, Level. If the event also fired on an unchanged value, Level would be added a
            // second time.
            level.IsSelected = true;
            Console.WriteLine($"Select Level again: {string.Join(", ", plot.Columns)}");
        }
    }
}
