/*
 * Hosts the main window, whose handler shows the file path carried by the file chooser's routed
 * FilePathChanged event in a message box.
 */
using System.Windows;

using JacekMatulewski.WpfControls.FileChooser;

namespace FileChooserDemo {

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {

        public MainWindow() {
            this.InitializeComponent();
        }

        private void fileChooser_FilePathChanged(object sender, FilePathChangedEventArgs e) {
            MessageBox.Show("Routed event: " + e.FilePath);
        }
    }
}
