using System.ComponentModel.Design;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;


namespace WelroRio
{
    public partial class FormGroupCallDestination
    {
    }
}
