// A stand-in for the support framework's window helper: only the members the program calls.
using System.Windows;
using System.Windows.Controls;

namespace HP.SupportFramework.UI
{
    public class ResourceWindow : Control
    {
        private Window _window;

        public void InitializeWindow(Window window)
        {
            _window = window;
        }

        /// <summary>
        /// Restores the window if it is minimised and brings it to the front.
        /// </summary>
        public void ActiveWindow()
        {
            if (_window.WindowState == WindowState.Minimized)
                _window.WindowState = WindowState.Normal;
            _window.Activate();
        }
    }
}
