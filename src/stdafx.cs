using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Resources;
