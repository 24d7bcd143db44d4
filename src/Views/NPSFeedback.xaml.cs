/*
 * Builds the control's visual tree, then gives each instance its own newly created view model for
 * its bindings.
 */
using System.Windows.Controls;
using BririDex.Model;

namespace BririDex.Views
{
    /// <summary>
    /// Interaction logic for NPSFeedback.xaml
    /// </summary>
    public partial class NPSFeedback : UserControl
    {
        public NPSFeedback()
        {
            InitializeComponent();
            this.DataContext = new NPSFeedbackVM();
        }
    }
}
