// Stand-in for the 3D skull renderer, a WPF control that is not rebuilt here.
// It shows the last angles given to it as text, and nothing more.
using System.Windows.Controls;

namespace SkullWPFControl
{
    public class WPFControl : UserControl
    {
        TextBlock model = new TextBlock();
        TextBlock jaw = new TextBlock();

        public void InitializeComponent()
        {
            StackPanel panel = new StackPanel();
            panel.Children.Add(model);
            panel.Children.Add(jaw);
            Content = panel;
        }

        public void RotateModel(double nod, double rotate, double tilt)
        {
            model.Text = string.Format("Nod {0:0.0}  Rotate {1:0.0}  Tilt {2:0.0}", nod, rotate, tilt);
        }

        public void RotateJaw(double jaw)
        {
            this.jaw.Text = string.Format("Jaw {0:0.0}", jaw);
        }
    }
}
