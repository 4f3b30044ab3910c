/*
 * A WPF user control that holds a file path and reports every change of it. The path is a
 * dependency property whose change callback first raises a bubbling routed event carrying the new
 * path, then runs an optional bound command with that path. The button handler opens a file dialog
 * and, only when the user confirms, assigns the chosen name to the property. That assignment
 * triggers the same callback, just as setting the property from a binding or from code does.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;

namespace JacekMatulewski.WpfControls.FileChooser {

    /// <summary>
    /// Data of FilePathChanged: the new path.
    /// </summary>
    public class FilePathChangedEventArgs : RoutedEventArgs {

        public FilePathChangedEventArgs(RoutedEvent routedEvent, string filePath) : base(routedEvent) {
            this.FilePath = filePath;
        }

        public string FilePath { get; private set; }
    }

    public delegate void FilePathChangedEventHandler(object sender, FilePathChangedEventArgs e);

    /// <summary>
    /// A box with a file's path and a button that chooses the file in a dialog.
    /// </summary>
    public partial class FileChooser : UserControl {

        public FileChooser() {
            this.InitializeComponent();
        }

        /// <summary>
        /// The default is null, and WPF calls the callback only when the stored value actually
        /// changes, so assigning the same path again raises no event and runs no command.
        /// </summary>
        public static readonly DependencyProperty FilePathProperty = DependencyProperty.Register(
            "FilePath", typeof(string), typeof(FileChooser), new PropertyMetadata(null, filePathChanged));

        public string FilePath {
            get { return (string)this.GetValue(FilePathProperty); }
            set { this.SetValue(FilePathProperty, value); }
        }

        public static readonly DependencyProperty FilePathChangedCommandProperty = DependencyProperty.Register(
            "FilePathChangedCommand", typeof(ICommand), typeof(FileChooser));

        public ICommand FilePathChangedCommand {
            get { return (ICommand)this.GetValue(FilePathChangedCommandProperty); }
            set { this.SetValue(FilePathChangedCommandProperty, value); }
        }

        public static readonly RoutedEvent FilePathChangedEvent = EventManager.RegisterRoutedEvent(
            "FilePathChanged", RoutingStrategy.Bubble, typeof(FilePathChangedEventHandler), typeof(FileChooser));

        public event FilePathChangedEventHandler FilePathChanged {
            add { this.AddHandler(FilePathChangedEvent, value); }
            remove { this.RemoveHandler(FilePathChangedEvent, value); }
        }

        /// <summary>
        /// Raises FilePathChanged and executes FilePathChangedCommand with the new path.
        /// </summary>
        private static void filePathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            FileChooser fileChooser = (FileChooser)d;
            string filePath = (string)e.NewValue;
            // The routed event is raised before the command runs, so event handlers up the tree
            // see the new path first.
            fileChooser.RaiseEvent(new FilePathChangedEventArgs(FilePathChangedEvent, filePath));
            ICommand command = fileChooser.FilePathChangedCommand;
            // If the command is absent or refuses the path, it is skipped without notice, and the
            // event has still been raised.
            if (command != null && command.CanExecute(filePath))
                command.Execute(filePath);
        }

        private void button_Click(object sender, RoutedEventArgs e) {
            OpenFileDialog dialog = new OpenFileDialog();
            // ShowDialog returns a nullable bool and cancelling gives false, so on cancel the
            // current path stays unchanged.
            if (dialog.ShowDialog() == true)
                this.FilePath = dialog.FileName;
        }
    }
}
