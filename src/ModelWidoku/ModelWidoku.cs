/*
 * Exposes four properties: a lazily created command that shows its parameter in a message box, the
 * executing assembly's path, a readable and writable integer starting at 2, and a fixed label
 * string.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace FileChooserDemo.ModelWidoku {

    internal class ModelWidoku {

        #region Inne przedstawianie się modelu widoku
        ICommand zmianaŚcieżki;

        public ICommand ZmianaŚcieżki {
            get {
                // Built on first read and cached in the field, so every later read returns the
                // same command instance.
                if (this.zmianaŚcieżki == null)
                    this.zmianaŚcieżki = new MvvmCommand(parametr => {
                        MessageBox.Show("Command: " + parametr);
                    }, null);

                return this.zmianaŚcieżki;
            }
        }
        #endregion

        public string ApplicationExePath {
            get {
                // Read again on each access, giving the location of the assembly containing this
                // code.
                return Assembly.GetExecutingAssembly().Location;
            }
        }

        public int Liczba {
            set {
                this.liczba = value;
            }
            get {
                return this.liczba;
            }
        }
        int liczba = 2;

        public string Łańcuch {
            get {
                return "Wybrany plik:";
            }
        }
    }
}
