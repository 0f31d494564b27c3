using System;
using System.Linq;
using System.Windows.Forms;
using Vixen;
using System.Windows.Forms.Integration;
using SkullWPFControl;


namespace SkullOutput 
{
    public partial class SkullOutputDialog : OutputPlugInUIBase
    {
       
        
        
        ElementHost ctrlHost;
        WPFControl wpfControl;
       


       //Constructor
        public SkullOutputDialog()
        {
            InitializeComponent();
            

            
        }
        
        //we build this elementHost iivestead of using designer beecause the designer blows up
        private void SkullOutputDialog_Load(object sender, EventArgs e)
        {
            ctrlHost = new ElementHost();
            wpfControl = new WPFControl();
            ctrlHost.Height = 200;
            ctrlHost.Width = 200;
            panel1.Controls.Add(ctrlHost);
            wpfControl.InitializeComponent();
            ctrlHost.Child = wpfControl;
        }
        

        //This is called from SkullOutput and passes it its new angle values
        public void UpdateAxis(double Nod, double Rotate, double Tilt, double Jaw)
        {
            this.wpfControl.RotateModel(Nod, Rotate, Tilt);
            this.wpfControl.RotateJaw(Jaw);


        }
      


    }
}
