using System.Windows.Forms;

namespace Garvevia.ui
{
	public partial class AspectsFilter
	{
  }

}
