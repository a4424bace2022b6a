/*
 * Defines an empty 284 by 261 window titled WinMedia1, laid out in InitializeComponent.
 */
namespace WinMedia1
{
        // The main window, opened by WinMedia1.Main.Run.

        public class Form1 : System.Windows.Forms.Form
        {

        public Form1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // Form1
            //
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "Form1";
            this.Text = "WinMedia1";
            this.ResumeLayout(false);

        }
}
}
