using System.Windows.Forms;

namespace RaldeRo
{
	public partial class FrmCerca : Form
	{
	}
}
